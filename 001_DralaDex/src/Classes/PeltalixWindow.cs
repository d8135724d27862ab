/*
 * Remembers each window's last screen position in one list shared by every window in the process,
 * and wires the title-bar parts of the window template. The static constructor loads the list from
 * an XML file once. On Loaded, each instance picks its entry by Uuid, or a default at (10,10), and
 * moves there unless that point lies off the virtual screen. On Closing it replaces its entry with
 * its current Left/Top and rewrites the whole file. When built with a view model, it calls Exit on
 * it after closing and can forward key presses to it; both are resolved at run time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Controls;
using DralaDex.Classes;
using System.ComponentModel;

namespace DralaDex.Classes
{
    public class PeltalixWindow: Window
    {
        #region Static
        // Help file path
        public static string HelpFileName { get; set; }
        public static string SettingsPath { get; set; }

        /// <summary>
        /// Plain concatenation, so SettingsPath must end with a separator: "C:\Cfg\" gives
        /// "C:\Cfg\MldpWin.settings". A null SettingsPath counts as empty, which leaves a file name
        /// relative to the current directory.
        /// </summary>
        public static string WindowSettingsFile
        {
            get { return SettingsPath + "MldpWin.settings"; }
        }

        /// <summary>
        /// A value type, so each window's Settings is a copy; edits to it reach the shared list
        /// only when Closing adds it back.
        /// </summary>
        [Serializable]
        public struct PeltalixWindowSettings
        {
            public string Uuid;
            public double Left;
            public double Top;
        }

        /// <summary>
        /// Filled by the static constructor before any instance exists; Closing removes every entry
        /// with the same Uuid before adding, so a window leaves one entry behind.
        /// </summary>
        private static List<PeltalixWindowSettings> PeltalixWindowsSettings;

        #endregion


        #region Instance

        // Window settings properties
        private PeltalixWindowSettings Settings;
        public string Uuid { get; set; }
        /// <summary>
        /// Keeps the text before the first underscore, e.g. "Edges_2_a" gives "Edges"; a Uuid
        /// without an underscore is returned whole.
        /// </summary>
        public string UuidForFeedbacks
        {
            get
            {
                if (!Uuid.Contains("_"))
                    return Uuid;
                return Uuid.Split('_')[0];
            } 
        }

        // Help file id
        public string HelpId { get; set; }
        /// <summary>
        /// HelpId is passed as a topic id inside HelpFileName, with no parent control.
        /// </summary>
        protected void ShowHelp()
        {
            System.Windows.Forms.Help.ShowHelp(null, HelpFileName, System.Windows.Forms.HelpNavigator.TopicId, HelpId);
        }

        /// <summary>
        /// Being dynamic, Exit and PassingEventsDown are bound only when called; a DataContext
        /// lacking them throws a RuntimeBinderException at that moment.
        /// </summary>
        public dynamic dynaDataContext
        {
            get { return this.DataContext; }
        }

        /// <summary>
        /// Read only when Loaded fires, so it must be set before the window is shown.
        /// </summary>
        public Boolean PassingEventToViewModel { get; set; }

        /// <summary>
        /// Read in OnApplyTemplate, so it must be set before the template is applied.
        /// </summary>
        public Boolean ShowFeedback { get; set; }

        #endregion

        #region Static methodes
        /// <summary>
        /// Any read or parse failure falls back to an empty list, so windows use default positions
        /// instead of the type initializer failing; a missing file is created empty straight away.
        /// </summary>
        private static void LoadAllWindowsSettings()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<PeltalixWindowSettings>));
                if (File.Exists(WindowSettingsFile))
                {
                    using (FileStream stream = new FileStream(WindowSettingsFile, FileMode.Open))
                    {
                        PeltalixWindowsSettings = serializer.Deserialize(stream) as List<PeltalixWindowSettings>;
                    }
                }
                else
                {
                    PeltalixWindowsSettings = new List<PeltalixWindowSettings>();
                    SaveSettings();
                }
            }
            catch
            {
                PeltalixWindowsSettings = new List<PeltalixWindowSettings>();
            }
        }

        /// <summary>
        /// FileMode.Create truncates, so the whole list is rewritten on each save; errors are
        /// swallowed so a close never fails because of the file.
        /// </summary>
        private static void SaveSettings()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<PeltalixWindowSettings>));
                using (FileStream stream = new FileStream(WindowSettingsFile, FileMode.Create))
                {
                    serializer.Serialize(stream, PeltalixWindowsSettings);
                }
            }
            catch (Exception) { }
        }
        #endregion


        #region constructors

        /// <summary>
        /// Runs once before the first instance, which guarantees the shared list exists before
        /// LoadWindowSettings or Closing touch it.
        /// </summary>
        static PeltalixWindow()
        {
            // We indicate that the Template associated with PeltalixWindow is in the classless style
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PeltalixWindow),
                new FrameworkPropertyMetadata(typeof(PeltalixWindow)));
            LoadAllWindowsSettings();
        }

        // Basic constructor
        public PeltalixWindow()
        {
            StandardInit();
        }

        // Constructor with viewModel passed
        public PeltalixWindow (IViewModelBase viewModel)
        {
            StandardInit();
            this.DataContext = viewModel;
            // Only this constructor hooks Closed, so a window built without a view model never
            // calls Exit.
            this.Closed += PeltalixWindow_viewModel_Closed; 
        }



        protected void PeltalixWindow_viewModel_Closed(object sender, EventArgs e)
        {
            dynaDataContext.Exit(sender, e);
        }

        // Initialisation treat same wich between the constructors
        private void StandardInit()
        {
            PassingEventToViewModel = false;
            ShowFeedback = false;
            this.Loaded += PeltalixWindow_Loaded;
            Closing += PeltalixWindow_Closing;            
        }

        // Common Window_Loaded treatment
        protected void PeltalixWindow_Loaded(Object sender, RoutedEventArgs e)
        {
            LoadWindowSettings();
            // Settings must be chosen first, because the position check reads it.
            LoadWindowPosition();

            if (PassingEventToViewModel)
            {
                KeyDown += TriggeredKeyDownEvent;
            }
        }

        protected void TriggeredKeyDownEvent(Object sender, KeyEventArgs e)
        {
            dynaDataContext.PassingEventsDown(e);
        }

        /// <summary>
        /// The first entry with a matching Uuid wins; an unknown Uuid gets a fresh entry at
        /// (10,10), which joins the list only when the window closes.
        /// </summary>
        private void LoadWindowSettings()
        {
            // In case of first use of Peltalix we select a setting structure to avoid exceptions
            Settings = (PeltalixWindowsSettings.Any(win => win.Uuid == Uuid) ?
                 PeltalixWindowsSettings.First(win => win.Uuid == Uuid) :
                 new PeltalixWindowSettings() { Uuid = this.Uuid, Top = 10, Left = 10 });
            
        }
        
        private void LoadWindowPosition()
        {
            WindowStartupLocation = WindowStartupLocation.Manual;

            // The stored point is the top-left corner. With a virtual screen from 0 to 1920 and a
            // window 400 wide, Left -400 or 1920 counts as hidden and -399 is kept; ActualWidth is
            // already known because this runs in Loaded.
            bool virtualScreenNotContainingWindow = Settings.Left <= SystemParameters.VirtualScreenLeft - this.ActualWidth ||
                Settings.Top <= SystemParameters.VirtualScreenTop - this.ActualHeight ||
                SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth <= Settings.Left ||
                SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight <= Settings.Top;

            if (virtualScreenNotContainingWindow)
            {
                // If the window is being hidden we just move it to a visible position
                Left = Top = 10;
                // Skips the stored position, which stays unchanged until Closing overwrites it
                // with the new one.
                return;
            }
            Left = Settings.Left;
            Top = Settings.Top;
        
        }


        protected void PeltalixWindow_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Remove then add keeps one entry per Uuid; the file is rewritten on every close, so
            // the window closed last decides each stored position.
            PeltalixWindowsSettings.RemoveAll(win => win.Uuid == Uuid);
            Settings.Left = Left;
            Settings.Top = Top;
            PeltalixWindowsSettings.Add(Settings);
            SaveSettings();            
        }

        #endregion

        public override void OnApplyTemplate()
        {
            // Named template parts exist only once the template is applied, so the buttons are
            // wired here rather than in the constructor.
            TitleBarButtons();
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Each part is optional: a name that is missing or of another type gives null through "as"
        /// and is skipped.
        /// </summary>
        private void TitleBarButtons()
        {
            // Gets the Template Content part of the PeltalixWindow, and nammed mwc_CloseButton.
            // Cast it as a button and assign the Click event to it.
            Button closeButton = GetTemplateChild("mwc_CloseButton") as Button;
            if (closeButton != null)
            {
                closeButton.Click += mwc_CloseButton_Click;
            }

            Button reduceButton = GetTemplateChild("mwc_ReduceButton") as Button;
            if (reduceButton != null)
            {
                reduceButton.Click += mwc_ReduceButton_Click;
            }

            Button helpButton = GetTemplateChild("mwc_HelpButton") as Button;
            if (helpButton != null)
            {
                if (HelpId != null)
                {
                    helpButton.Click += mwc_HelpButton_Click;
                }
                // Else the button is hidden
                else
                {
                    helpButton.Visibility = Visibility.Collapsed;
                }
            }

            Button feedbackButton = GetTemplateChild("mwc_FeedbackButton") as Button;
            if (feedbackButton != null)
            {
                if (ShowFeedback)
                {
                    feedbackButton.Click += mwc_FeedbackButton_Click;
                }
                // Else the button is hidden
                else
                {
                    feedbackButton.Visibility = Visibility.Collapsed;
                }
            }

            Grid titlegrid = GetTemplateChild("mwc_TitleGrid") as Grid;
            if (titlegrid != null)
            {
                titlegrid.MouseDown += mwc_TitleGrid_MouseDown;
            }

            Image titleimage = GetTemplateChild("mwc_TitleImage") as Image;
            if (titleimage != null)
            {
                // Icon and Title are copied once, when the template is applied; later changes to
                // them do not reach the title bar.
                titleimage.Source = Icon;
            }

            Label titlelabel = GetTemplateChild("mwc_TitleLabel") as Label;
            if (titlelabel != null)
            {
                titlelabel.Content = Title;
            }
        }

        // Method for handling Click Event on the reduce button
        private void mwc_ReduceButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void mwc_TitleGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is held, so other mouse buttons on the title
            // grid do nothing.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        // Method for handling Click Event on the close button
        private void mwc_CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        // Method for handling Click Event on the help button
        private void mwc_HelpButton_Click(object sender, RoutedEventArgs e)
        {
            ShowHelp();
        }

        private void mwc_FeedbackButton_Click(object sender, RoutedEventArgs e)
        {
            // Shown modally, with only the part of the Uuid before the first underscore, so
            // related windows share one feedback id.
            new Feedback(UuidForFeedbacks).ShowDialog();
        }

    }
}
