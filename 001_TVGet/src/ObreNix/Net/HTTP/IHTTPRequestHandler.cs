namespace ObreNix.Net.HTTP
{
	/// <summary>Interface for HTTPRequestHandler and subclasses.</summary>
	public interface IHTTPRequestHandler
	{
		/// <summary>Handles the given HTTP request.</summary>
		/// <param name="request">The HTTP request received by the server.</param>
		/// <param name="response">The response that must be sent back to the client.</param>
		void HandleRequest(HTTPServerRequest request, HTTPServerResponse response);
	}
}
