/*
 * Checks the RSA helper's contract: GenerateKeys fills one XML with the private parts and one with
 * the public key only, encryption round-trips text between the two keys, and failures return null
 * with a message.
 */
using RSA;
using Xunit;

public class RSAToolTests
{
    private static readonly string PublicPrivateKeyXML, PublicOnlyKeyXML;

    /// <summary>
    /// One key pair is generated for the whole class and shared by every test.
    /// </summary>
    static RSAToolTests()
    {
        string sMessErr = null;
        RSATool.GenerateKeys(ref PublicPrivateKeyXML, ref PublicOnlyKeyXML, ref sMessErr);
    }

    [Fact]
    public void GenerateKeys_GivesPrivatePartsOnlyInTheFirstXml()
    {
        Assert.Contains("<D>", PublicPrivateKeyXML);
        Assert.Contains("<Modulus>", PublicOnlyKeyXML);
        Assert.DoesNotContain("<D>", PublicOnlyKeyXML);
    }

    [Fact]
    public void GenerateKeys_InvalidSize_FillsMessageAndKeepsKeys()
    {
        string publicPrivateKeyXML = "pair", publicOnlyKeyXML = "public", sMessErr = null;
        // A size of 100 is expected to be rejected, leaving both ref keys at their earlier values.
        RSATool.GenerateKeys(ref publicPrivateKeyXML, ref publicOnlyKeyXML, ref sMessErr, 100);
        Assert.NotNull(sMessErr);
        Assert.Equal("pair", publicPrivateKeyXML);
        Assert.Equal("public", publicOnlyKeyXML);
    }

    [Fact]
    public void EncryptThenDecrypt_GivesBackNonAsciiText()
    {
        string sMessErr = null;
        // Accented and non-ASCII characters check that the text encoding survives both ways.
        string encrypted = RSATool.RSAEncrypt("Clé d'été ✓", PublicOnlyKeyXML, ref sMessErr);
        Assert.Equal("Clé d'été ✓", RSATool.RSADecrypt(encrypted, PublicPrivateKeyXML, ref sMessErr));
        Assert.Null(sMessErr);
    }

    [Fact]
    public void Failures_ReturnNullWithMessage()
    {
        string sMessErr = null;
        // A text of 87 characters is expected to be too long to encrypt with the generated key.
        Assert.Null(RSATool.RSAEncrypt(new string('x', 87), PublicOnlyKeyXML, ref sMessErr));
        Assert.NotNull(sMessErr);

        string encrypted = RSATool.RSAEncrypt("text", PublicOnlyKeyXML, ref sMessErr);
        // The message is cleared so that the next assertion sees only the error from decrypting
        // with the public-only key.
        sMessErr = null;
        Assert.Null(RSATool.RSADecrypt(encrypted, PublicOnlyKeyXML, ref sMessErr));
        Assert.NotNull(sMessErr);
    }
}
