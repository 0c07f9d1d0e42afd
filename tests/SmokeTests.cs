using Xunit;
public class SmokeTests
{
    [Fact]
    public void Runs()
    {
        DetailQuery.SignIn.Run();
        Assert.True(new CLPubFunction.CSPubFunction().NumToChar(1005.3m) == "壹仟零伍元叁角整", new CLPubFunction.CSPubFunction().NumToChar(1005.3m));
    }
}
