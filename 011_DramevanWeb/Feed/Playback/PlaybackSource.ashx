<%@ WebHandler Language="C#" Class="Dramevan.Web.Feed.Playback.PlaybackSource" %>
