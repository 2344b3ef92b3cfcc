/*
 * Keeps upgrade SQL scripts keyed by version string and returns those whose version lies in a
 * given range. A shared instance is created lazily behind Instance, but the public constructor
 * also allows separate instances, each with its own Scripts dictionary.
 */
using System;
using System.Collections.Generic;

namespace JalvaVan.Services.DataStore.Base
{
    public class UpdateDB
    {
        private static volatile UpdateDB _instance;
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Double-checked locking: the volatile field lets the unlocked read see a fully built
        /// instance, and the second null check inside the lock stops two threads from each creating
        /// one.
        /// </summary>
        public static UpdateDB Instance
        {
            get
            {
                if (_instance != null)
                    return _instance;

                lock (SyncRoot)
                {
                    if (_instance == null)
                        _instance = new UpdateDB();
                }

                return _instance;
            }
        }

        public UpdateDB()
        {
        }

        public Dictionary<string, List<string>> Scripts = new Dictionary<string, List<string>>();

        /// <summary>
        /// Collects the scripts whose key version is greater than versionFrom and no greater than
        /// versionTo. Example: with keys "1.1" and "1.2", a range from 1.1 to 1.2 returns only the
        /// 1.2 scripts. A key that is not a valid version string makes new Version throw. Scripts
        /// come out in the dictionary's enumeration order, not in version order.
        /// </summary>
        public List<string> GetScriptsByVersion(Version versionFrom, Version versionTo)
        {
            List<string> retVal = new List<string>();
            foreach (string key in Scripts.Keys)
            {
                Version currentVersion = new Version(key);
                if (currentVersion > versionFrom && currentVersion <= versionTo)
                {
                    retVal.AddRange(Scripts[key]);
                }
            }
            return retVal;
        }
    }
}
