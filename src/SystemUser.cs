namespace IxvaRo
{
    /// <summary>
    /// The Windows accounts that file ownership and access are given to.
    /// </summary>
    public enum SystemUser
    {
        Administrators,
        Everyone,
    }
}
