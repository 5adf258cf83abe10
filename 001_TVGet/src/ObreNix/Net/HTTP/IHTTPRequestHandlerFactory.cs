namespace ObreNix.Net.HTTP
{
	/// <summary>
	/// One factory call is made per connection's first request, and the returned handler serves
	/// that request.
	/// </summary>
	public interface IHTTPRequestHandlerFactory
	{
		/// <summary>Creates a new HTTPRequestHandler instance to handle the request.</summary>
		/// <param name="request">The (first) HTTP request received.</param>
		/// <returns>The newly created HTTPRequestHandler instance.</returns>
		IHTTPRequestHandler CreateRequestHandler(HTTPServerRequest request);
	}
}
