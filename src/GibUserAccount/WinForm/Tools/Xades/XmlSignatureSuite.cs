namespace GibUserAccount.WinForm.Tools.Xades
{
    /// <summary>
    /// The signature suites the card can sign with. Rsa and Ec are the short names of the same
    /// two values.
    /// </summary>
    public enum XmlSignatureSuite
    {
        RsaPkcs1Sha256,
        Rsa = RsaPkcs1Sha256,
        EcdsaP384Sha384,
        Ec = EcdsaP384Sha384
    }
}
