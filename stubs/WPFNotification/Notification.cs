// Stand-in for WPFNotification (not served): ShowNotificationWindow shows the notification's title and message in a small
// window, which closes by itself after a few seconds.
using System;
using System.Windows;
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
            window = new Window
            {
                Title = notification != null ? notification.Title : string.Empty,
                Content = notification != null ? notification.Message : Convert.ToString(content),
                Width = 320,
                SizeToContent = SizeToContent.Height,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                ShowInTaskbar = false,
                Topmost = true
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
