/*
 * Exception that carries a public Description field alongside the inherited message.
 */
using System;

namespace App.Diagnostics
{
    public class DetailException : Exception
    {
        public string Description;
    }
}
