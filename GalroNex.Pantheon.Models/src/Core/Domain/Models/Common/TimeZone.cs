/*
 * Holds a time zone record: an id and names, standard and daylight names, an optional bias, the
 * next UTC switch time and a creation date, plus caller and timestamp strings.
 */
using System;


namespace GalroNex.Pantheon.Models.Models.Common;

public class TimeZone
{
	public string SystemCaller
	{
		get;
		set;
	}

	public string TimeStamp
	{
		get;
		set;
	}

	public string Id
	{
		get;
		set;
	}

	public int? TimeZoneBias
	{
		get;
		set;
	}

	public string TimeZoneName
	{
		get;
		set;
	}

	public string TimeZoneLocations
	{
		get;
		set;
	}

	public string TimeZoneStdName
	{
		get;
		set;
	}

	public string TimeZoneDltName
	{
		get;
		set;
	}

	public DateTime? TimeZoneNextSwitchDateUTC
	{
		get;
		set;
	}

	public DateTime? CreateDate
	{
		get;
		set;
	}
}
