namespace ra.ce.fin.finMasterLib
{
    public static class MasterTbModuleAccess
    {
        //ModuleAccess.type of a journal source
        public const string sourceType = "S";
    }
}
