/*
 * Collects e-mail, category, message and an optional file path, then posts them as form fields to
 * a feedback web service on a worker thread. The trimmed reply must be exactly "Okay" to switch
 * the form to its success state. Any other reply, or any exception, shows an error box and closes
 * the window. UI updates go through the Dispatcher because the upload runs off the UI thread.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using DralaDex.Classes;

namespace DralaDex
{
    public partial class Feedback : PeltalixWindow
    {
        /// <summary>
        /// Sent as the "uiid" form field.
        /// </summary>
        private readonly String _uuid;

        public Feedback(string uuid)
        {
            InitializeComponent();
            _uuid = uuid;
        }

        private void CloseWindow(object source, RoutedEventArgs e)
        {
            Close();
        }

        private void ValidateFeedback(object source, RoutedEventArgs e)
        {
            // Gives an empty, writable name/value collection to fill with fields.
            NameValueCollection nvc = HttpUtility.ParseQueryString(string.Empty);

            nvc["uiid"] = _uuid;
            nvc["message"] = FeedbackTextarea.Text;
            nvc["email"] = Email.Text;
            // Tag holds bug, suggestion or other, from the combo box items.
            nvc["category"] = (Category.SelectedItem as ComboBoxItem).Tag.ToString();


            SendFile(nvc);
        }

        private void SendFile(NameValueCollection nvc)
        {
            // The text box is read here, on the UI thread, because the worker thread cannot touch
            // controls.
            var fileAddress = FileAddress.Text;

            var uploadThread = new Thread(() => {
                try
                {
                    var uploads = new System.Collections.Generic.List<UploadFile>();
                    // An empty path sends only the fields; a file goes in the form part named
                    // "at".
                    if (fileAddress.Length > 0)
                    {
                        var finfo = new FileInfo(fileAddress);
                        uploads.Add(new UploadFile
                        {
                            ContentType = "application/octet-stream",
                            Filename = finfo.Name,
                            Name = "at",
                            Stream = finfo.OpenRead()
                        });
                    }
                        var response = UploadFile.UploadFiles(@"http://feedback.example/submit.php", uploads, nvc);
                        // The reply bytes are decoded as UTF-8 text.
                        string resp = new string(System.Text.Encoding.UTF8.GetChars(response));
                        ChooseOutput(resp);
                }
                catch
                {
                    MessageBox.Show("An error occured, your feedback haven't been submited. Sorry for the incovenience.", "Peltalix feedback", MessageBoxButton.OK, MessageBoxImage.Hand);
                    Dispatcher.BeginInvoke(new Action(() => Close()));
                }
            });
            uploadThread.Start();
        }


        private void ChooseOutput(string resp)
        {
            // Trim lets a reply such as "Okay\n" count; the comparison is case-sensitive.
            switch (resp.Trim())
            {
                case "Okay":
                    Dispatcher.BeginInvoke(new Action(
                        () =>
                        {
                            // Step3_State hides both input steps and shows the success panel.
                            VisualStateManager.GoToElementState(LayoutRoot, "Step3_State", true);
                        }
                    ));
                    break;
                default:
                    MessageBox.Show("An error occured, your feedback haven't been submited. Sorry for the incovenience.", "Peltalix feedback", MessageBoxButton.OK, MessageBoxImage.Hand);
                    Dispatcher.BeginInvoke(new Action(() => Close()));
                    break;
            }
        }

        private void BrowseFile(object sender, RoutedEventArgs e)
        {
            // Only fills the path box; the file is opened later, when sending.
            var ofd = new OpenFileDialog();
            ofd.Filter = "All Files (*.*)|*.*";
            ofd.FilterIndex = 0;
            bool? res = ofd.ShowDialog();
            if (res == true)
            {
                FileAddress.Text = ofd.FileName;
            }
        }
    }
}
