namespace beldaTo
{
	// The program's own module values (the global Module1 of the simulator parts is another one).
	internal static class Module1
	{
		public const int DOC_TYPE = (int)EDocument.eProgram;
		// Set once InitMenus has added the menu tools.
		public static bool MenusBuilt = false;
		// Largest step for the Long (1), Medium (2) and Short (3) jog distance.
		public const float MaxJogDist1 = 10f, MaxJogDist2 = 5f, MaxJogDist3 = 1f;
	}
}
