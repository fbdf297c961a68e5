/*
 * Declares a string key-value store with create, read, key check, key listing, delete and count
 * operations.
 */
using System.Collections.Generic;

namespace Telrerix.XamarinForm.Portable.Interface
{
    public interface INgSharedPreference
    {
        void Create(string key, string value);

        string Read(string key);

        bool HasKey(string key);

        List<string> Keys();

        string Delete(string key);

        int Count();
    }
}
