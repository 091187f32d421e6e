/* Stand-in for erc50Utils.dll, the native library of the program's licence and option keys
   (outside code, not available here). It answers as a machine without a licence: GetMode reports
   no licence, so the program runs as a trial, and GetInfo1/GetInfo2 refuse: they make no key and
   leave the caller's buffer as it is. */

/* The licence mode: 0, no licence. */
int GetMode(void)
{
	return 0;
}

/* The enable code of an option for a key code: refused. */
int GetInfo1(int optionID, const char *keyCode, unsigned char *data)
{
	return -1;
}

/* The key code of a controller (serial number, MAC address): refused. */
int GetInfo2(const char *serialNo, const char *macAddress, unsigned char *data)
{
	return -1;
}
