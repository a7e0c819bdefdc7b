<%@ WebHandler Language="C#" Class="Dramevan.Web.Feed.LiveSource" %>
