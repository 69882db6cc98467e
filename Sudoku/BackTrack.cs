using System;

namespace Sudoku {
	/// <summary>
	/// Placeholder strategy listed beside others.
	/// </summary>
	class BackTrack : Algorithm {
		// Ez tárolja a megoldó számokat.
		private SudokuTable megoldas;

		/// <summary>
		/// A BackTrack algoritmus megvalósítása
		/// </summary>
		public BackTrack() {
			name = "BackTrack";
			megoldas = new SudokuTable();
		}

		/// <summary>
		/// Mindig hamisat ad
		/// </summary>
		/// <param name="message">Mindig üres string</param>
		/// <returns>Késszé válás</returns>
		public override bool Step(out string message) {
			message = String.Empty;
			// Returning false means the step never reports completion, so a caller looping until
			// done must stop it by other means.
			return false;
		}
	}
}
