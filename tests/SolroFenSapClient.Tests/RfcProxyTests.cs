using SolroFen.SapClient;
using Xunit;

// The host (the native front end) gets its proxies from BApiProxyManager.Manager; these tests make its calls.
public class RfcProxyTests
{
    private static IRfcProxy Connect()
    {
        IRfcProxy proxy = BApiProxyManager.Manager.NewRfcProxy("SolroFenSapClient", "SolroFen.SapClient.BapiProxy");
        proxy.SetParameter("AppServerHost", "127.0.0.1");
        proxy.SetParameter("Client", "100");
        proxy.SetParameter("User", "anna");
        return proxy;
    }

    [Fact]
    public void CallFunctionThenWriteAndReadTableRows()
    {
        IRfcProxy writer = Connect();
        Assert.Equal("127.0.0.1", writer.GetParameter("AppServerHost"));
        writer.CallFunction("Z_SOLROFEN_ORDERS");
        writer.SetTable("ORDERS");
        int nRows = writer.GetRowCount();
        writer.SetRow(nRows);
        writer.SetValueFromString("VBELN", "0000004711");
        writer.SetValueFromString("NETWR", "120.50");

        IRfcProxy reader = Connect();
        reader.CallFunction("Z_SOLROFEN_ORDERS");
        reader.SetTable("ORDERS");
        Assert.Equal(nRows + 1, reader.GetRowCount());
        reader.SetRow(nRows);
        Assert.Equal("0000004711", reader.GetValueAsString("VBELN"));
        Assert.Equal("120.50", reader.GetValueAsString("NETWR"));
    }

    [Fact]
    public void ReadFieldMetadataOfTheTable()
    {
        IRfcProxy proxy = Connect();
        proxy.CallFunction("Z_SOLROFEN_ORDERS");
        proxy.SetTable("ORDERS");
        Assert.Equal(4, proxy.GetFieldCount());
        string sName = null, sDoc = null, sType = null;
        int nLength = 0, nDecimals = 0;
        proxy.GetFieldMetadata(3, ref sName, ref sDoc, ref sType, ref nLength, ref nDecimals);
        Assert.Equal(new object[] { "NETWR", "Net value", "BCD", 15, 2 }, new object[] { sName, sDoc, sType, nLength, nDecimals });
    }

    [Fact]
    public void ManagerGivesNoProxyForAMissingClassOrAnotherInterface()
    {
        Assert.Null(BApiProxyManager.Manager.NewRfcProxy("SolroFenSapClient", "SolroFen.SapClient.NoSuchProxy"));
        Assert.Null(BApiProxyManager.Manager.NewBApiProxy("SolroFenSapClient", "SolroFen.SapClient.BapiProxy"));
        Assert.NotSame(BApiProxyManager.Manager.NewRfcProxy("SolroFenSapClient", "SolroFen.SapClient.BapiProxy"), Connect());
    }
}
