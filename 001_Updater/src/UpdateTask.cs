/*
 * Copies one catalog entry's fields and a target into a task record, and defines the byte codes
 * for the resource kinds.
 */
namespace Updater
{
    class UpdateTask
    {
        public byte ResourceType;
        public string Name;
        public string Target;
        public string Link;
        public string Package;
        public string MD5;
        /// <summary>
        /// The constructor does not set this field, so it stays null until it is assigned after
        /// construction.
        /// </summary>
        public string ZipFilename;

        public UpdateTask(AvailableDownload dl, string sTarget)
        {
            ResourceType = dl.ResourceType;
            Name = dl.Name;
            Target = sTarget;
            Link = dl.Link;
            Package = dl.Package;
            MD5 = dl.MD5;
        }
    }

    /// <summary>
    /// These codes are stored in the ResourceType fields.
    /// </summary>
    struct ResourceTypes
    {
        public const byte Library = 1;
        public const byte Module = 2;
    }
}
