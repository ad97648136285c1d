/*
 * Selects a PAR2 operation: verify is 0, repair is 1.
 */
namespace NorriNia.Downloader {
    [DoNotObfuscate]
    public enum Par2Command {
        verify = 0x0000,
        repair = 0x0001
    }
}
