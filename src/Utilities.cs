using System.Security.Cryptography;
using System.Text;

public class Utilities
{
	public static string carListStrVerifyField = "carListStrVerify";
	public static string playerCarVerifyField = "playerCarVerify";

	public static string Md5Sum(string strToEncrypt)
	{
		byte[] hashBytes = MD5.HashData(Encoding.UTF8.GetBytes(strToEncrypt));
		return System.Convert.ToHexString(hashBytes).ToLower();
	}
}
