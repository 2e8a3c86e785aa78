/*
 * Checks the start screen's category list, opening and leaving a category, and the reset of
 * today's ad count when the last login falls on an earlier day.
 */
using System;
using Xunit;

namespace halatkalemat.Tests
{
    public class LauncherTests : DeviceTest
    {
        [Fact]
        public void StartListsCategoriesAndATapOpensOne()
        {
            Assert.Contains("mainlist: 7 rows", Screen);
            Assert.Contains("[6] \"حزن\"", Screen);
            Assert.Equal(1, Setting.id);

            Do("item mainlist 1");
            Assert.StartsWith("== ShowhalatActivity ==", Screen);
            Assert.Contains("labelHomeScreen: \"مساء الخير\"", Screen);

            Do("back");
            Assert.StartsWith("== MainActivity ==", Screen);
        }

        [Fact]
        public void ANewDayStartsTodaysAdCountAgain()
        {
            Change(s => { s.adscounttoday = 3; s.lastlogin = DateTime.Now; });
            Restart();
            Assert.Equal(3, Setting.adscounttoday);

            // A login dated yesterday resets adscounttoday from 3 to 0 and moves lastlogin to
            // today.
            Change(s => s.lastlogin = DateTime.Now.AddDays(-1));
            Restart();
            Assert.Equal(0, Setting.adscounttoday);
            Assert.Equal(DateTime.Today, Setting.lastlogin.Date);
        }
    }
}
