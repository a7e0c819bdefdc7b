// Stand-in for WPFNotification (not served): ShowNotificationWindow shows the notification's title and message in a small
// window at the bottom right of the screen, which closes by itself after a few seconds.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace WPFNotification.Model
{
    public class Notification
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string ImgURL { get; set; }
    }
}

namespace WPFNotification.Services
{
    using WPFNotification.Model;

    public interface INotificationDialogService
    {
        void ShowNotificationWindow(object content);
        void ClearNotifications();
    }

    public class NotificationDialogService : INotificationDialogService
    {
        public static TimeSpan Lifetime = TimeSpan.FromSeconds(5);

        private Window window;

        public void ShowNotificationWindow(object content)
        {
            ClearNotifications();
            var notification = content as Notification;
            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = notification != null ? notification.Title : string.Empty, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock { Text = notification != null ? notification.Message : Convert.ToString(content), TextWrapping = TextWrapping.Wrap });
            window = new Window
            {
                Content = panel,
                Width = 320,
                SizeToContent = SizeToContent.Height,
                WindowStyle = WindowStyle.ToolWindow,
                ShowInTaskbar = false,
                Topmost = true,
                ShowActivated = false
            };
            window.Loaded += (s, e) =>
            {
                var area = SystemParameters.WorkArea;
                window.Left = area.Right - window.ActualWidth - 10;
                window.Top = area.Bottom - window.ActualHeight - 10;
            };
            var timer = new DispatcherTimer { Interval = Lifetime };
            var shown = window;
            timer.Tick += (s, e) => { timer.Stop(); shown.Close(); };
            window.Show();
            timer.Start();
        }

        public void ClearNotifications()
        {
            if (window != null)
                window.Close();
            window = null;
        }
    }
}
