/*
 * Declares a string key-value store contract: create, read, key test, key listing, delete and
 * count.
 */
using System;
using System.Collections.Generic;

namespace WelvaLio.Interface
{
    public interface ISharedPreference
    {
        void Create(string key, string value);

        string Read(string key);

        bool HasKey(string key);

        List<String> Keys();

        string Delete(string key);

        int Count();
    }
}
