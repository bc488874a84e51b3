// Stand-in for the AdColony SDK: only the zone type that ADCVideoZone holds.
public enum ADCVideoZoneType { Interstitial, Rewarded }
