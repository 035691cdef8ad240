// Stand-in for the Twitter OAuth helper (namespace Twitter: API, RequestTokenResponse,
// AccessTokenResponse and their callbacks), written from its callers ShareWithFriendsCanvas,
// TwitterPINInputCanvas and PlayerProfile. The request token, the access token for a PIN and
// posting a tweet run as coroutines that answer through their callbacks a frame later; the tweet
// is printed. An access token is given only for a request token issued here and a PIN of digits.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Twitter
{
	public class RequestTokenResponse
	{
		public string Token { get; set; }
	}

	public class AccessTokenResponse
	{
		public string UserId { get; set; }
		public string ScreenName { get; set; }
		public string Token { get; set; }
		public string TokenSecret { get; set; }
	}

	public delegate void RequestTokenCallback(bool success, RequestTokenResponse response);
	public delegate void AccessTokenCallback(bool success, AccessTokenResponse response);
	public delegate void PostTweetCallback(bool success);

	public static class API
	{
		static readonly HashSet<string> issuedRequestTokens = new HashSet<string>();

		static string newToken()
		{
			return Guid.NewGuid().ToString("N");
		}

		public static IEnumerator GetRequestToken(string consumerKey, string consumerSecret,
			RequestTokenCallback callback)
		{
			yield return null;
			var response = new RequestTokenResponse { Token = newToken() };
			issuedRequestTokens.Add(response.Token);
			Debug.Log("Twitter: request token " + response.Token + " for consumer " + consumerKey);
			callback(true, response);
		}

		public static void OpenAuthorizationPage(string requestToken)
		{
			Application.OpenURL("https://api.twitter.com/oauth/authorize?oauth_token=" + requestToken);
		}

		public static IEnumerator GetAccessToken(string consumerKey, string consumerSecret,
			string requestToken, string pin, AccessTokenCallback callback)
		{
			yield return null;
			bool pinOfDigits = !string.IsNullOrEmpty(pin);
			foreach (char c in pin ?? "")
			{
				if (c < '0' || c > '9')
					pinOfDigits = false;
			}
			if (requestToken == null || !issuedRequestTokens.Contains(requestToken) || !pinOfDigits)
			{
				Debug.Log("Twitter: no access token for PIN " + pin);
				callback(false, null);
				yield break;
			}
			issuedRequestTokens.Remove(requestToken);
			string screenName = Environment.UserName;
			var response = new AccessTokenResponse
			{
				UserId = ((uint)screenName.GetHashCode()).ToString(),
				ScreenName = screenName,
				Token = newToken(),
				TokenSecret = newToken()
			};
			Debug.Log("Twitter: access token for @" + response.ScreenName);
			callback(true, response);
		}

		public static IEnumerator PostTweet(string text, string consumerKey, string consumerSecret,
			AccessTokenResponse response, PostTweetCallback callback)
		{
			yield return null;
			if (response == null || string.IsNullOrEmpty(response.Token))
			{
				Debug.Log("Twitter: can't post without an access token");
				callback(false);
				yield break;
			}
			Debug.Log("Twitter: @" + response.ScreenName + " tweets:\n" + text);
			callback(true);
		}
	}
}
