/*
 * Every read starts from the store's Queryable and adds the default filter as a query clause, so
 * the filter runs wherever the store runs the query. Create and Update call the ValidateCreate or
 * ValidateUpdate hook before they touch the entity. Subclasses override those hooks and refuse an
 * entity through ReportError. Nothing here saves: with EFStore the writes wait for the context's
 * SaveChanges, while the in-memory store applies them at once. GetStore and GetRepository pass on
 * to the store, so repositories reached from one another share its data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Model.Core.Repositories
{
    /// <summary>
    /// Repository over a store. A default filter, when given, hides entities from All unless it is
    /// suppressed. Create and Update validate first and stamp record entities; deleting a
    /// light-deletable entity only marks it deleted.
    /// </summary>
    public class GenericRepository<T> : IGenericRepository<T> where T : BaseEntity
    {
        #region Fields
        private readonly IStore<T> _store;

        private readonly Expression<Func<T, bool>> _defaultFilter;
        #endregion

        #region Constructors
        /// <summary>
        /// StoreBase.GetRepository creates a subclass with the store as its only argument, so a
        /// subclass needs a constructor that takes just the store and must pass any default filter
        /// on from there.
        /// </summary>
        public GenericRepository(IStore<T> store, Expression<Func<T, bool>> defaultFilter = null)
        {
            _store = store;
            _defaultFilter = defaultFilter;
        }
        #endregion

        #region Queries
        public virtual IQueryable<T> All(bool supressDefaultFilter = false)
        {
            var query = _store.Queryable();
            // With a filter such as e => !e.IsDeleted, All() leaves out deleted rows, while
            // All(true) or a null filter returns the store's query unchanged.
            return supressDefaultFilter || _defaultFilter == null ? query : query.Where(_defaultFilter);
        }

        public virtual T GetById(int id, bool supressDefaultFilter = false)
        {
            // Because the lookup goes through All, an id the filter hides gives null. Delete(int),
            // by contrast, uses Find and ignores the filter.
            return All(supressDefaultFilter).FirstOrDefault(e => e.Id == id);
        }

        public virtual Task<T> GetByIdAsync(int id, bool supressDefaultFilter = false)
        {
            // FirstOrDefaultAsync is Entity Framework's operator and needs an async-capable query.
            // The in-memory store supplies one by wrapping its list in AsyncQuery.
            return All(supressDefaultFilter).FirstOrDefaultAsync(e => e.Id == id);
        }
        #endregion

        #region Modify
        public virtual void Create(T entity)
        {
            // Validation comes first, so a refused entity is neither stamped nor handed to the
            // store.
            ValidateCreate(entity);

            var record = entity as IRecordBaseEntity;
            if (record != null)
            {
                // Local time, set on every Create, overwriting any Created value the caller set.
                record.Created = DateTime.Now;
            }

            _store.Add(entity);
        }

        public virtual void Update(T entity, bool supressDefaultFilter = false)
        {
            ValidateUpdate(entity, supressDefaultFilter);

            var record = entity as IRecordBaseEntity;
            if (record != null)
            {
                // Only Edited changes here, so Created keeps its first value.
                record.Edited = DateTime.Now;
            }

            // For EFStore this attaches a detached entity as modified. A tracked one is left to
            // change tracking until SaveChanges.
            _store.Update(entity);
        }

        /// <summary>
        /// A light-deletable entity is marked deleted and updated; any other entity is removed.
        /// </summary>
        public virtual void Delete(T entity)
        {
            var deletable = entity as ILightDeletableEntity;
            if (deletable != null)
            {
                deletable.IsDeleted = true;
                // Going through Update runs ValidateUpdate with the default filter suppressed and
                // stamps Edited. A validation error therefore stops the delete.
                Update(entity, true);
                return;
            }

            // Any entity without the deletion flag leaves the store.
            _store.Remove(entity);
        }

        public virtual void Delete(int id)
        {
            // An unknown id makes Find return null, and that null reaches _store.Remove. The
            // in-memory store then removes nothing.
            Delete(_store.Find(id));
        }

        /// <summary>
        /// Deletes each entity through Delete(T), over a copy, so the source may change meanwhile.
        /// </summary>
        public virtual void Delete(IEnumerable<T> entities)
        {
            // For example, passing All() of the in-memory store would otherwise enumerate the very
            // list that Remove shrinks.
            foreach (var entity in entities.ToList())
            {
                Delete(entity);
            }
        }

        public virtual void Reload(T entity)
        {
            _store.Reload(entity);
        }
        #endregion

        #region Validation
        /// <summary>
        /// Does nothing here. An override refuses an entity by throwing, usually through
        /// ReportError.
        /// </summary>
        public virtual void ValidateCreate(T entity)
        {
        }

        public virtual void ValidateUpdate(T entity, bool supressDefaultFilter = false)
        {
        }

        /// <summary>
        /// Stops the operation with a <see cref="ValidationException"/> that names the property.
        /// </summary>
        protected void ReportError(Expression<Func<T, object>> property, string message)
        {
            // A value-type property such as e => e.Code is boxed to object, which wraps the member
            // in a Convert UnaryExpression. That wrapper is unwrapped first.
            var body = property.Body as UnaryExpression;
            // A body that is not a plain member access, such as e => e.Code + 1, fails this cast
            // with InvalidCastException.
            var member = (MemberExpression)(body != null ? body.Operand : property.Body);

            // The ValidationResult carries the message and the property name. Both the validation
            // attribute and the value are null.
            throw new ValidationException(new ValidationResult(message, new[] { member.Member.Name }), null, null);
        }
        #endregion

        #region Stores
        public IStore<U> GetStore<U>() where U : BaseEntity
        {
            return _store.GetStore<U>();
        }

        public IGenericRepository<U> GetRepository<U>() where U : BaseEntity
        {
            return _store.GetRepository<U>();
        }
        #endregion
    }
}
