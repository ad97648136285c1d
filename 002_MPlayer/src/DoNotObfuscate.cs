using System;

/// <summary>
/// The DoNotObfuscateAttribute prevents the compiled assembly from being
/// obfuscated by tools like Dotfuscator.
/// </summary>
public class DoNotObfuscate : Attribute {
}
