namespace ra.ce.common
{
    /// <summary>
    /// The signed-in user's branch and user id. The finance system's sign-in is not part of this
    /// project: Program fills these from App.config.
    /// </summary>
    public static class Profile
    {
        public static string pBranch = "";
        public static string pUser = "";
    }
}
