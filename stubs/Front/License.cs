// Stand-in for the front's licence service: it always refuses.
namespace Front
{
    public static class License
    {
        public static bool IsLicensed(int moduleId) => false;
    }
}
