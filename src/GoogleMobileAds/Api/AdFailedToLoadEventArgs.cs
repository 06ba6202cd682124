/*
 * Event data holding one settable Message string for load failures.
 */
using System;
namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}
}
