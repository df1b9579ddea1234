/*
 * Builds Settings messages carrying file or process exclusion lists, with the string conversion
 * done by ProtoHelper. Nothing is sent here: the caller gets the Settings back to put into a
 * request.
 */
using action;
using common;
using core;
using core.settings;
using System.Collections.Generic;

namespace RenmeVia.settings
{
    public class ExclusionSettings
    {
        ProtoHelper protoHelper;

        public ExclusionSettings(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        public Settings SetFileExclusions(List<string> fileExclusions)
        {
            core.settings.FileExclusions fileExclusionSettings = new core.settings.FileExclusions();
            // The string paths are converted by ProtoHelper before being added to the Files list
            // of a fresh FileExclusions message.
            fileExclusionSettings.Files.AddRange(protoHelper.PathListToProtoFileExclusions(fileExclusions));

            Settings settings = new Settings();
            settings.FileExclusion = fileExclusionSettings;

            return settings;
        }

        public Settings SetProcessExclusions(List<string> processExclusions)
        {
            // Unlike the file case, ProtoHelper returns the whole ProcessExclusions message here,
            // so no wrapper is built around it.
            core.settings.ProcessExclusions processExclusionSettings = protoHelper.ProcessNameListToProtoProcessExclusions(processExclusions);

            Settings settings = new Settings();
            settings.ProcessExclusion = processExclusionSettings;

            return settings;
        }
    }
}
