using System;
using System.Web;
using System.Web.Mvc;

namespace Dramevan.Web.Helpers
{
  /// <summary>
  /// Notification model
  /// </summary>
  public class Notification
  {
    /// <summary>
    /// Gets or sets Id
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>
    /// Gets or sets Message
    /// </summary>
    public string Message { get; set; }
    /// <summary>
    /// Gets or sets an action of the notification as text
    /// </summary>
    public string ActionText { get; set; }
    /// <summary>
    /// Gets or sets an action of the notification as URL
    /// </summary>
    public string ActionUrl { get; set; }
    /// <summary>
    /// Gets or sets the function to determine if the notification should be shown or not
    /// </summary>
    public Func<bool> IsShown { get; set; }



    public string Action { get; set; }
    public string Controller { get; set; }

    internal string ToHtml()
    {
      // Needs an MVC request in progress. Any other handler fails this cast.
      UrlHelper helper = new UrlHelper(((MvcHandler)HttpContext.Current.CurrentHandler).RequestContext);

      var url = ActionUrl;
      // When both Action and Controller are set, the routed URL replaces ActionUrl.
      if (Action != null && Controller != null)
      {
        url = helper.Action(Action, Controller);
      }
      var NotificationIcon = new TagBuilder("img");
      NotificationIcon.MergeAttribute("src", helper.Content("~/Content/Images/exclamation.png"));
      NotificationIcon.MergeAttribute("alt", "Error");
      var Icon = NotificationIcon.ToString(TagRenderMode.SelfClosing);

      string actionHtml = string.Empty;

      // Without a URL, ActionText is shown as text rather than a link.
      if (url == null)
      {
        actionHtml = ActionText;
      }
      else
      {
        var Url = new TagBuilder("a");
        Url.MergeAttribute("href", url);
        Url.InnerHtml = ActionText;
        actionHtml = Url.ToString(TagRenderMode.Normal);
      }

      var NotificationText = new TagBuilder("div");
      NotificationText.MergeAttribute("class", "text");
      // Renders as, for example, "Disk full<br />Please, <a href=...>retry</a>.". ActionText
      // should read as a clause following "Please,".
      NotificationText.InnerHtml = Message + "<br />Please, " + actionHtml + ".";
      var Text = NotificationText.ToString(TagRenderMode.Normal);

      TagBuilder notification = new TagBuilder("div");

      notification.MergeAttribute("class", "notification");
      notification.InnerHtml = Icon + Text;

      return notification.ToString();
    }
  }

}
