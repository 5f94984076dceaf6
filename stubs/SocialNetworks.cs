// Stand-in for the share plug-in: it shares nothing and prints what it would share.
using System;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Console.WriteLine("share " + title + " " + url);
	}
}
