using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Model.Core.Stores.LocalMemory
{
    /// <summary>
    /// A store over lists in memory, kept at once. Stores made with GetStore share one set of
    /// lists, one for each entity type.
    /// </summary>
    public class LocalMemoryStore<T> : StoreBase<T> where T : BaseEntity
    {
        private readonly Dictionary<Type, IList> _lists;

        public LocalMemoryStore()
            : this(new Dictionary<Type, IList>())
        {
        }

        private LocalMemoryStore(Dictionary<Type, IList> lists)
        {
            _lists = lists;
        }

        private List<T> Items
        {
            get
            {
                IList items;
                if (!_lists.TryGetValue(typeof(T), out items))
                {
                    _lists[typeof(T)] = items = new List<T>();
                }

                return (List<T>)items;
            }
        }

        /// <summary>
        /// Answers Entity Framework's async operators; Include passes through.
        /// </summary>
        public override IQueryable<T> Queryable()
        {
            return new AsyncQuery<T>(Items.AsQueryable());
        }

        public override T Find(int id)
        {
            return Items.FirstOrDefault(e => e.Id == id);
        }

        /// <summary>
        /// Gives the entity the next Id.
        /// </summary>
        public override void Add(T entity)
        {
            entity.Id = Items.Count == 0 ? 1 : Items.Max(e => e.Id) + 1;
            Items.Add(entity);
        }

        /// <summary>
        /// A kept entity is already up to date; another instance with its Id takes its place.
        /// </summary>
        public override void Update(T entity)
        {
            var index = Items.FindIndex(e => e.Id == entity.Id);
            if (index >= 0)
            {
                Items[index] = entity;
            }
        }

        public override void Remove(T entity)
        {
            Items.Remove(entity);
        }

        /// <summary>
        /// Does nothing: the kept entity is the stored one.
        /// </summary>
        public override void Reload(T entity)
        {
        }

        public override int ExecuteSqlCommand(string sql, params object[] parameters)
        {
            throw new NotSupportedException("The in-memory store runs no SQL.");
        }

        public override IStore<U> GetStore<U>()
        {
            return new LocalMemoryStore<U>(_lists);
        }
    }
}
