/*
 * Checks base64lib's encode/decode round trip and its two page-link builders by decoding their
 * output and comparing the query text.
 */
using System;
using System.Text;
using Xunit;

public class Base64Tests
{
    [Fact]
    public void EncodeThenDecodeGivesTheText()
    {
        string encoded = base64lib.base64lib.base64encode("site=show&pid=42");
        Assert.Equal("c2l0ZT1zaG93JnBpZD00Mg==", encoded);
        Assert.Equal("site=show&pid=42", base64lib.base64lib.base64decode(encoded));
        // Non-ASCII text must also survive the round trip.
        Assert.Equal("userid=Müller", base64lib.base64lib.base64decode(base64lib.base64lib.base64encode("userid=Müller")));
    }

    [Fact]
    public void PageLinkForOneId()
    {
        string link = base64lib.base64lib.generateBase64PageLink("S1", "P7", 3, "anna", "pw", "Show");
        // Decoded as ASCII here instead of with the library, so the link must be standard base64.
        Assert.Equal("site=show&sectionID=S1&pid=P7&cid=3&userid=anna&passwd=pw&callFunctionName=Show&dl=1",
            Encoding.ASCII.GetString(Convert.FromBase64String(link)));
    }

    [Fact]
    public void PageLinkForSeveralIdsQuotesEachId()
    {
        string link = base64lib.base64lib.generateBase64PageLinkMultipleIDs("S1", new[] { "P7", "P8" }, 3, "anna", "pw", "Show");
        // With several ids the parameter becomes pitIDs, and each id is quoted and joined with ",
        // " inside brackets.
        Assert.Equal("site=show&sectionID=S1&pitIDs=[\"P7\", \"P8\"]&cid=3&userid=anna&passwd=pw&callFunctionName=Show&dl=1",
            base64lib.base64lib.base64decode(link));
    }
}
