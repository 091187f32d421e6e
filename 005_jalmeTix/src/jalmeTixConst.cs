namespace jalmeTix
{
	// Language numbers as CVision.LangID holds them.
	public static class Lang
	{
		public const int USA = 0;
		public const int German = 2;
		public const int French = 3;
		public const int Italian = 6;
	}

	// Caption IDs of the calibration messages (their texts come from the caption file).
	public static class ECaptions
	{
		public const int CMN_ERR_CMARK_NOTFOUND = 3680;
		public const int CMN_ERR_CMARK_TOO_FEW = 3681;
		public const int CMN_ERR_CMARK_WRONG_COUNT = 3682;
		public const int CMN_ERR_INVALID_REFTYPE = 3683;
		public const int CMN_ERR_NO_CAMERA_REF = 3684;
		public const int CMN_ERR_UNCALIBRATED_CAMERA = 3685;
		public const int CMN_ERR_CAMERA_NOT_CALIBRATED = 3686;
		public const int CMN_CAPTION_REF_MARKS_TAUGHT = 3687;
		public const int CMN_CAPTION_CAL_ABORT_CONT = 3688;
		public const int CMN_ERR_CAL_FAILURE = 3689;
		public const int CMN_ERR_NO_TARGET_IMAGE = 3690;
		public const int CMN_ERR_CHECKTARGET_WRONG_CAMERA = 3691;
		public const int CMN_ERR_CHECKTARGET_NO_INPUT = 3692;
		public const int CMN_ERR_CALMARK_NOTCIRCLE = 3693;
	}
}
