/*
 * Solves or partly fills puzzles through the shared manager, then reads Report, an RTF string, to
 * check which parts appear under the ShowSimpleResult and ShowCandidateTablesInReport settings and
 * which type code it gives. Report is read again after each setting change, and the new value
 * shows at once.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Sudoku.Tests
{
    public class ReportTests : Puzzle
    {
        [Fact]
        public void TheReportHoldsTheStepsTheResultAndThePuzzleType()
        {
            Start(Easy);
            manager.Solve();
            string report = manager.Report;
            Assert.StartsWith(@"{\rtf1", report);
            Assert.Contains(@"r1c3=3 (Adat)", report);
            Assert.Contains(@". l\'e9p\'e9s: r", report);
            Assert.Contains(@"A rejtv\'e9ny t\'edpusa: \b0 3A1-32", report);
            // ShowSimpleResult is still false from the base setup, so this digit row must be
            // absent until it is switched on below.
            Assert.DoesNotContain(@"\par 483921657", report);

            manager.ShowSimpleResult = true;
            Assert.Contains(@"\par 483921657", manager.Report);
        }

        [Fact]
        public void CandidateTablesCanBeLeftOut()
        {
            Start(Easy);
            manager.Solve();
            manager.ShowCandidateTablesInReport = false;
            Assert.Single(Regex.Matches(manager.Report, @"---\|-"));
            manager.ShowCandidateTablesInReport = true;
            Assert.True(Regex.Matches(manager.Report, @"---\|-").Count > 1);
        }

        [Fact]
        public void AnUnsolvedTableEndingInAnErrorIsTypeU0()
        {
            Start(Easy);
            // The manual placement and removals leave the table in a state where ApplyPattern ends
            // on an error rather than a full grid.
            manager.WriteCandidate(0, 0, 5);
            foreach (int v in new[] { 4, 7, 8 })
                manager.RemoveCandidate(0, 1, v);
            manager.ApplyPattern(9, 0);
            Assert.Contains(@"A rejtv\'e9ny t\'edpusa:\b0 3U0-", manager.Report);
        }
    }
}
