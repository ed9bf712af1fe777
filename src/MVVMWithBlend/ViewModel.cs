/*
 * Exposes commands whose getters each build a new instance, so the commands keep no state between
 * reads. Every command reports itself as always executable and mostly just shows a message box.
 * The popup command opens ChildWindow1 and gives it a fresh ViewModelPopup as its data context.
 * That popup model records a DialogResult when its OK or Cancel command property is read.
 */
namespace MVVMWithBlend
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;


    /// <summary>
    /// MainPage sets a new instance of this class as its DataContext.
    /// </summary>
    public class ViewModel
    {
        public ICommand TextInputUpdateCommand
        {
            get
            {
                // A new command object is returned on each read; this is harmless because the
                // command holds no state.
                return new InvokeTextUpdateCommand();
            }
        }

        public ICommand LoadedCommand
        {
            get
            {
                return new InvokeLoadedCommand();
            }

        }

        public ICommand PopupVM
        {
            get
            {
                return new InvokeChildCommand();
            }
        }

        public class InvokeTextUpdateCommand : ICommand
        {

            /// <summary>
            /// Declared only to satisfy ICommand; CanExecute always returns true, so nothing here
            /// raises it.
            /// </summary>
            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return true;
            }


            public void Execute(object parameter)
            {
                MessageBox.Show("Text is Updated");
               
            }
        }

        public class InvokeLoadedCommand : ICommand
        {

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return true;
            }


            public void Execute(object parameter)
            {
                MessageBox.Show("Loaded Event is Triggered");

            }
        }


        public class InvokeChildCommand : ICommand
        {

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {

                return true;
            }


            public void Execute(object parameter)
            {
                //invoking child window1
                ChildWindow1 cw = new ChildWindow1();
                // Each popup gets its own ViewModelPopup and shares no state with this ViewModel.
                cw.DataContext = new ViewModelPopup();

                // Show returns before the window closes, so nothing after this call waits for a
                // result.
                cw.Show();

            }
        }


        public class ViewModelPopup
        {
            /// <summary>
            /// Stays null until OKCommand or CancelCommand is read.
            /// </summary>
            public bool? DialogResult { get; set; }

            public ICommand OKCommand
            {
                get
                {
                    // The value is set when the property is read, not when the command runs, so
                    // the last getter read wins: reading OKCommand and then CancelCommand leaves
                    // false.
                    DialogResult = true;
                    return new InvokeOkCommand();
                }
            }

            public ICommand CancelCommand
            {
                get
                {
                    // Same rule as OKCommand: reading this getter sets false even if the command
                    // never executes.
                    DialogResult = false;
                    return new InvokeCancelCommand();
                }
            }


            public class InvokeOkCommand : ICommand
            {

                public event EventHandler CanExecuteChanged;

                public bool CanExecute(object parameter)
                {

                    return true;
                }


                public void Execute(object parameter)
                {
                    MessageBox.Show("Ok is Clicked");

                }
            }

            public class InvokeCancelCommand : ICommand
            {

                public event EventHandler CanExecuteChanged;

                public bool CanExecute(object parameter)
                {
                    return true;
                }


                public void Execute(object parameter)
                {
                    MessageBox.Show("Cancel is Clicked");

                }
            }
        }
    }
}
