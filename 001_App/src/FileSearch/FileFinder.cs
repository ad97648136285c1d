/*
 * Wraps each extension string in a ComponentBase and works through its zgW65Hc5ch, GVF6xfJnty and
 * QDy6ApFexm members. RegisterFiles and CollectFiles write QDy6ApFexm and call GVF6xfJnty when
 * zgW65Hc5ch is false. FindFiles reads the same two members. CollectFiles also drives a FileWalker
 * built from name and hands it a CommandDescriptor holding path.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommandRouting;
using Q3RGhwhhQqSFAKLCygd;
using UHahNXhl4jD8hOyZ335;

namespace FileSearch
{
    internal class FileFinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] FindFiles(string path, params string[] extensions)
        {
            var list = new List<string>();
            foreach (string extension in extensions)
            {
                // Keeps each extension, in order and with duplicates, whose component fails
                // zgW65Hc5ch or whose QDy6ApFexm differs from path; an empty extensions array
                // yields an empty result.
                var component = new ComponentBase(extension);
                if (!IsValid(component) || component.QDy6ApFexm != path)
                {
                    list.Add(extension);
                }
            }
            return list.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CollectFiles(string name, string path, params string[] extensions)
        {
            foreach (string extension in extensions)
            {
                var component = new ComponentBase(extension);
                if (!component.zgW65Hc5ch())
                {
                    component.GVF6xfJnty(name);
                }
                // Assigned name for every extension, whether or not GVF6xfJnty ran first.
                component.QDy6ApFexm = name;
            }
            // The walker step runs even when extensions is empty.
            var walker = new FileWalker(name);
            if (!walker.j1XdfQ8JW6())
            {
                walker.jt5dFJa5JE();
            }
            walker.C3Ddh3h2uM(new CommandDescriptor(Resources2.ResourceStrings.GetString2(61846), path));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterFiles(string name, params string[] extensions)
        {
            foreach (string extension in extensions)
            {
                var component = new ComponentBase(extension);
                if (!component.zgW65Hc5ch())
                {
                    SetPath(component, name);
                }
                component.QDy6ApFexm = name;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileFinder()
        {
            Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValid(object component)
        {
            // A component that is not a ComponentBase throws InvalidCastException here.
            return ((ComponentBase)component).zgW65Hc5ch();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SetPath(object component, object path)
        {
            return ((ComponentBase)component).GVF6xfJnty((string)path);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}
