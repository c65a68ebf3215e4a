/*
 * Tests for ServerTimeHelper, PathConfig and the JustGetTime service client, synchronous and
 * asynchronous. Every time string must parse in one fixed format and lie close to the local clock.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using WelveRel.WebReference;
using Xunit;

namespace WelveRel.Tests
{
    /// <summary>
    /// The web service tests need stubs/timeservice.py at the URL in the example's App.config.
    /// </summary>
    public class TimeAndPathTests
    {
        private static void AssertNow(string time)
        {
            // ParseExact with the invariant culture throws on any other layout, which fails the
            // test.
            DateTime parsed = DateTime.ParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // The difference is now minus the parsed time, so a value up to 5 seconds ahead of or
            // 60 seconds behind the local clock passes.
            Assert.InRange((DateTime.Now - parsed).TotalSeconds, -5, 60);
        }

        [Fact]
        public void GetDateIsTheLocalTimeInOneFormat()
        {
            AssertNow(ServerTimeHelper.GetDate());
        }

        [Fact]
        public void GetUploadPathStartsWithTheCategoryFolder()
        {
            // The category name, the remote path and the file name are joined with "/".
            Assert.Equal("啤版文件/2024/a.pdf", PathConfig.GetUploadPath(EFilePathType.啤版文件, "2024", "a.pdf"));
        }

        [Fact]
        public void GetTimeCallsTheConfiguredService()
        {
            using (JustGetTime service = new JustGetTime())
            {
                AssertNow(service.GetTime());
            }
        }

        /// <summary>
        /// The 10-second timeout fails the test if GetTimeCompleted never fires.
        /// </summary>
        [Fact(Timeout = 10000)]
        public async Task GetTimeAsyncRaisesGetTimeCompleted()
        {
            using (JustGetTime service = new JustGetTime())
            {
                TaskCompletionSource<GetTimeCompletedEventArgs> completed = new TaskCompletionSource<GetTimeCompletedEventArgs>();
                service.GetTimeCompleted += (sender, e) => completed.SetResult(e);
                service.GetTimeAsync("state");
                GetTimeCompletedEventArgs args = await completed.Task;
                // The state object given to GetTimeAsync comes back unchanged in UserState.
                Assert.Equal("state", args.UserState);
                AssertNow(args.Result);
            }
        }
    }
}
