using System.Security.Cryptography;
using System.Text;

public class Utilities
{
	public static string carListStrVerifyField = "carListStrVerify";
	public static string playerCarVerifyField = "playerCarVerify";

	public static string Md5Sum(string text)
	{
		return System.Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLower();
	}
}
