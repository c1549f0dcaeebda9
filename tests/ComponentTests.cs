/*
 * Checks the time, date and command-history helpers without a database. TimeComponent takes clock
 * text or a count of minutes and keeps a total in minutes. DateComponent reads full, month-day and
 * separated forms and does day arithmetic. CmdHistory keeps a bounded list that prevCommand and
 * nextCommand walk.
 */
using System;
using com.rennebex.kybernetes.control;
using com.rennebex.kybernetes.data;
using com.rennebex.kybernetes.view;
using Xunit;

namespace com.rennebex.kybernetes.tests
{
    /// <summary>
    /// データベースを使わない部品（時刻・日付・コマンド履歴）のテストです。
    /// </summary>
    public class ComponentTests
    {
        [Fact]
        public void TimeComponentParsesClockAndMinuteForms()
        {
            TimeComponent clock = new TimeComponent("9:30");
            // 9:30 is 9 × 60 + 30 = 570 minutes; a bare 90 is read as minutes and shows as 01:30.
            Assert.Equal(570, clock.TotalMinute);
            Assert.Equal("09:30", clock.ToString());

            TimeComponent minutes = new TimeComponent("90");
            Assert.Equal("01:30", minutes.ToString());
            Assert.True(clock.equalsHourMinute(new TimeComponent(9, 30)));
            // 等しい時刻は同じハッシュを持つ
            Assert.Single(new System.Collections.Generic.HashSet<TimeComponent> { clock, new TimeComponent(570) });
            Assert.False(clock.equalsHourMinute(minutes));

            // 空文字は未設定（開始・終了していない）として扱う
            TimeComponent empty = new TimeComponent(string.Empty);
            Assert.False(empty.IsValid);
            Assert.Equal(string.Empty, empty.ToString());
            Assert.Throws<FormatException>(() => new TimeComponent("ab:cd"));
        }

        [Fact]
        public void TimeComponentArithmeticCarriesIntoHours()
        {
            // Minutes above 59 carry into hours, so 1 h 75 min shows as 02:15. The subtraction
            // counts from this time to the argument: 9:00 to 10:30 is 90 minutes.
            Assert.Equal("02:15", new TimeComponent(1, 75).ToString());
            Assert.Equal("10:15", new TimeComponent("9:30").add(45).ToString());
            Assert.Equal(90, new TimeComponent("9:00").getSubtractionMinute(new TimeComponent("10:30")));
        }

        [Fact]
        public void DateComponentReadsCommandAndDatabaseForms()
        {
            Assert.Equal("2026-12-13", new DateComponent("20261213").getDateString("yyyy-MM-dd"));
            // The four-digit month-day form takes the current year.
            Assert.Equal(DateTime.Today.Year + "-03-15", new DateComponent("0315").getDateString("yyyy-MM-dd"));
            Assert.Equal("2026-12-13", new DateComponent("2026/12/13", '/').getDateString("yyyy-MM-dd"));
            Assert.Equal("日", new DateComponent("20261213").getDowStr());

            DateComponent date = new DateComponent("20261230");
            // Adding three days rolls over the year end, and calculateDateDiff counts from the
            // argument to this date, giving 3.
            date.addDate(3);
            Assert.Equal("01/02", date.getDateString());
            Assert.Equal(3, date.calculateDateDiff(new DateComponent("20261230")));
        }

        [Fact]
        public void DateComponentRejectsBadInput()
        {
            Assert.Throws<KybernetesApplicationException>(() => new DateComponent("2026121"));
            Assert.Throws<KybernetesApplicationException>(() => new DateComponent("20261340"));
            Assert.Throws<KybernetesApplicationException>(() => new DateComponent("abcd"));
        }

        [Fact]
        public void CmdHistoryWalksUpAndDownWithinBothEnds()
        {
            CmdHistory history = new CmdHistory();
            // An empty history returns an empty string.
            Assert.Equal(string.Empty, history.prevCommand());

            history.stackCmd("list");
            history.stackCmd("add a");
            // The repeated entry is stored once, so walking back reaches list in two steps.
            history.stackCmd("add a");

            Assert.Equal("add a", history.prevCommand());
            Assert.Equal("list", history.prevCommand());
            // 最も古い履歴で止まる
            Assert.Equal("list", history.prevCommand());
            Assert.Equal("add a", history.nextCommand());
            // Stepping past the newest entry returns an empty string, and stays there.
            Assert.Equal(string.Empty, history.nextCommand());
            Assert.Equal(string.Empty, history.nextCommand());

            // After twelve more entries, twelve steps back stop at cmd2, so the history keeps ten
            // entries and drops the oldest first.
            for (int i = 0; i < 12; i++)
            {
                history.stackCmd("cmd" + i);
            }
            string oldest = null;
            for (int i = 0; i < 12; i++)
            {
                oldest = history.prevCommand();
            }
            Assert.Equal("cmd2", oldest);
        }
    }
}
