// The tests read standard output, where the stand-in shows what Silverlight would: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MVVMWithBlend.Tests {
    using System;
    using System.IO;
    using Silverlight;
    using Xunit;

    public class AppTest {

        /// <summary>
        /// Swaps in a fresh buffer for standard output, runs the action and returns everything it
        /// wrote.
        /// </summary>
        private static string Output(Action action) {
            var output = new StringWriter();
            Console.SetOut(output);
            action();
            return output.ToString();
        }

        [Fact]
        public void StartShowsMainPageAndButtonOpensChildWindow() {
            // Startup writes MainPage's tree, then pressing button1 shows the child window, whose
            // tree follows.
            var output = Output(() => Plugin.Run(new App(), "button1"));
            Assert.Equal("""
                MainPage
                  Grid LayoutRoot
                    TextBlock textBlock1
                    Button button1 "Button"
                    TextBlock textBlock2
                ChildWindow1 childWindow "ChildWindow1"
                  Grid LayoutRoot
                    Button CancelButton "Cancel"
                    Button OKButton "OK"

                """, output);
        }

        [Fact]
        public void OkAndCancelInChildWindowAnswer() {
            // After button1 the child window is the top window, so textBlock1 is reported as
            // missing there, while OK and Cancel are found and pressed.
            var output = Output(() => Plugin.Run(new App(), "button1", "textBlock1", "OKButton", "CancelButton"));
            Assert.EndsWith("No button textBlock1 in ChildWindow1\nOk is Clicked\nCancel is Clicked\n", output);
            var popup = new ViewModel.ViewModelPopup();
            Assert.True(popup.OKCommand.CanExecute("x") && popup.CancelCommand.CanExecute("x"));
        }

        [Fact]
        public void ViewModelCommandsAnswer() {
            var app = new App();
            var output = Output(() => {
                Plugin.Run(app);
                // The App's startup is expected to have set the root visual's DataContext to a
                // ViewModel.
                var viewModel = (ViewModel)app.RootVisual.DataContext;
                viewModel.LoadedCommand.Execute(null);
                viewModel.TextInputUpdateCommand.Execute(null);
                Assert.True(viewModel.LoadedCommand.CanExecute("x") && viewModel.TextInputUpdateCommand.CanExecute("x")
                    && viewModel.PopupVM.CanExecute("x"));
            });
            Assert.EndsWith("Loaded Event is Triggered\nText is Updated\n", output);
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePage() {
            // Creating an App sets Application.Current, which Plugin.Invoke needs in order to
            // report the exception.
            new App();
            var output = Output(() => Plugin.Invoke(() => throw new InvalidOperationException("a \"b\"\r\nc")));
            // The expected prefix shows the message with double quotes turned into single quotes,
            // the carriage return dropped and the line feed written as \n.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", output);
        }
    }
}
