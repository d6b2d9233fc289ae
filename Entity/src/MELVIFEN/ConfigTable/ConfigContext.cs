/*
 * Holds one config table in memory and answers lookups over it. The rows live in a static field,
 * and C# keeps one static per closed generic type, so every ConfigContext<T> for the same T reads
 * the list last given to Association. Lookups by key or predicate return default(T) when no row
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELVIFEN.ConfigTable
{
    public class ConfigContext<T> : IConfigContext where T : IConfigTable
    {
        private static List<T> _cacheList = new List<T>();

        public void Association(List<T> list)
        {
            if (list != null)
            {
                // A null list is ignored, so the previous rows stay in place.
                _cacheList = list;
            }
        }

        public int Count()
        {
            return _cacheList.Count;
        }

        public int Count(Func<T, bool> predicate)
        {
            return _cacheList.Count(predicate);
        }

        public T Get(uint key)
        {
            return First(key);
        }

        public T First()
        {
            // First() and Last() throw on an empty table, while the predicate overloads return
            // default(T) instead.
            return _cacheList.First();
        }

        public T Last()
        {
            return _cacheList.Last();
        }


        public T First(Predicate<T> match)
        {
            return Get(match);
        }

        public T Last(Predicate<T> match)
        {
            return _cacheList.FindLast(match);
        }

        public T Get(Predicate<T> match)
        {
            return _cacheList.Find(match);
        }


        public T GetRandom()
        {
            var random = new Random();
            // On an empty table Next(0) returns 0 and indexing then throws.
            return _cacheList[random.Next(_cacheList.Count)];
        }

        public List<T> GetList()
        {
            // The shared list itself is returned, so changing it changes the table for every
            // context of T.
            return _cacheList;
        }

        public List<T> GetList(Predicate<T> match)
        {
            return _cacheList.FindAll(match);
        }



        private T First(uint key)
        {
            return _cacheList.Find(t => t.Key == key);
        }
    }
}
