/*
 * Selects a 7-Zip operation: list, extract, or extract keeping paths.
 */
namespace NorriNia.Downloader {
    [DoNotObfuscate]
    public enum SevenZCommand {
        List = 0x0000,
        Extract = 0x0001,
        ExtractWithPaths = 0x0002
    }
}
