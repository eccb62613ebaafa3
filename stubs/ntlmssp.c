/*
 * Stand-in for the CE user store ntlmssp.dll: NTLMSetUserInfo, which sets the FTP server's
 * user, has no user store to write here and answers TRUE.
 */
int NTLMSetUserInfo(const char *user, const char *password)
{
	(void)user;
	(void)password;
	return 1;
}
