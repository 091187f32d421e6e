/*
 * Defines integer constants for registry access rights and for choosing the 32-bit or 64-bit
 * registry view.
 */
namespace jalraTix
{
	enum ERegistryRights : int
	{
		ReadKey = 131097,
		WriteKey = 131078,
	}

	internal enum ERegWow64Options : int
	{
		None = 0,
		
		// KEY_WOW64_64KEY (0x0100) = 256
		KEY_WOW64_64KEY = 256,
		
		// KEY_WOW64_32KEY (0x0200) = 512
		KEY_WOW64_32KEY = 512,
	}
}
