using Assets.GameScripts;
using Xunit;

public class JobTests
{
	[Fact]
	public void Md5IsLowercaseHexOfTheString()
	{
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", new BoostMD5("abc").hash);
	}
}
