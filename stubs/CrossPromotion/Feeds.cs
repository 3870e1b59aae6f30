// Stand-in for the publishers' cross-promotion feeds: MTSReadXML and OBMENOReadXML take their
// values once from a small XML file each in Feeds/ (standing in for the online feed), and
// OBMENOAdsManager logs the popup ad it is asked to show. The picture addresses point at a blank
// placeholder image in Feeds/.
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using UnityEngine;

static class Feed
{
	// Sets each public static string field of the reader from the element of the same name.
	internal static void Read (Type reader, string file)
	{
		XElement root = XDocument.Load (Path.Combine (AppContext.BaseDirectory, "Feeds", file)).Root;
		foreach (FieldInfo f in reader.GetFields (BindingFlags.Public | BindingFlags.Static))
			f.SetValue (null, (string)root.Element (f.Name));
	}
}

public static class MTSReadXML
{
	public static string startbutton, ratingpop;

	static MTSReadXML ()
	{
		Feed.Read (typeof (MTSReadXML), "mts.xml");
	}
}

public static class OBMENOReadXML
{
	public static string Texture1url, Texture2url, Texture3url, Texture4url, Texture5url, Texture6url;
	public static string link1url, link2url, link3url, link4url, link5url, link6url;

	static OBMENOReadXML ()
	{
		Feed.Read (typeof (OBMENOReadXML), "obmeno.xml");
	}
}

public enum GameState
{
	MENU
}

public class OBMENOAdsManager
{
	public static readonly OBMENOAdsManager Instance = new OBMENOAdsManager ();

	public void ShowPopupAd (GameState state)
	{
		Debug.Log ("popup ad: " + state);
	}
}
