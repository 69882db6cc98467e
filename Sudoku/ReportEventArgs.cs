/*
 * Event data carrying one report string in read-only field r.
 */
namespace Sudoku
{
	public class ReportEventArgs: System.EventArgs {
		public readonly string r;
		public ReportEventArgs (string r) {
			this.r = r;
		}
	}
}
