/*
 * Enumerations for ad orientation, demographic metadata, zone type and in-app purchase engagement;
 * in the three metadata enums Unknown comes first, so it is the zero default.
 */
namespace AdColony {
	public enum AdOrientationType {
		AdColonyOrientationPortrait,
		AdColonyOrientationLandscape,
		AdColonyOrientationAll
	}
	public enum AdMetadataGenderType {
		Unknown,
		Male,
		Female
	}
	public enum AdMetadataMaritalStatusType {
		Unknown,
		Single,
		Married
	}
	public enum AdMetadataEducationLevelType {
		Unknown,
		GradeSchool,
		SomeHighSchool,
		HighSchool,
		SomeCollege,
		AssociateDegree,
		BachelorDegree,
		GraduateDegree
	}
	public enum AdZoneType {
		AdColonyZoneTypeInterstitial,
		AdColonyZoneTypeBanner,
		AdColonyZoneTypeNative
	}
	public enum AdsIAPEngagementType {
		AdColonyIAPEngagementEndCard,
		AdColonyIAPEngagementOverlay
	}
}
