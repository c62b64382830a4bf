using System.Runtime.CompilerServices;
using System.Windows.Forms;

static class Module1
{
	public static string SERT(string input, int key)
	{
		char[] chars = input.ToCharArray();
		for (int i = 0; i < chars.Length; i++)
		{
			chars[i] = (char)(chars[i] ^ key);
		}
		return new string(chars);
	}
}
