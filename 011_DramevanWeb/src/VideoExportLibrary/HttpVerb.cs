/// <summary>
/// Lists the four HTTP methods GET, POST, PUT and DELETE.
/// </summary>
public enum HttpVerb
{
	GET,
	POST,
	PUT,
	DELETE
}
