/*
 * Lets Entity Framework's async operators such as ToListAsync run over LINQ to Objects. Those
 * operators demand IDbAsyncEnumerable and IDbAsyncQueryProvider, so the query, its provider and
 * its enumerator each wrap their plain counterpart. The provider wraps every query it creates
 * again, so a chained Where or OrderBy keeps the async interfaces. All "async" work runs
 * synchronously and returns completed tasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Welnevel.Model.Core.Stores.LocalMemory
{
    /// <summary>
    /// A LINQ to Objects query that Entity Framework's async operators accept.
    /// </summary>
    internal class AsyncQuery<T> : IOrderedQueryable<T>, IDbAsyncEnumerable<T>
    {
        private readonly IQueryable<T> _inner;

        public AsyncQuery(IQueryable<T> inner)
        {
            _inner = inner;
            // Without this wrapping, query.Where(...) would come back as a plain LINQ to Objects
            // query and the async operators would reject it.
            Provider = new AsyncQueryProvider(inner.Provider);
        }

        public Type ElementType
        {
            get { return _inner.ElementType; }
        }

        public Expression Expression
        {
            get { return _inner.Expression; }
        }

        public IQueryProvider Provider { get; private set; }

        public IEnumerator<T> GetEnumerator()
        {
            return _inner.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IDbAsyncEnumerator<T> GetAsyncEnumerator()
        {
            return new AsyncEnumerator<T>(GetEnumerator());
        }

        IDbAsyncEnumerator IDbAsyncEnumerable.GetAsyncEnumerator()
        {
            return GetAsyncEnumerator();
        }
    }

    internal class AsyncQueryProvider : IDbAsyncQueryProvider
    {
        private readonly IQueryProvider _inner;

        public AsyncQueryProvider(IQueryProvider inner)
        {
            _inner = inner;
        }

        public IQueryable CreateQuery(Expression expression)
        {
            var query = _inner.CreateQuery(expression);
            // The non-generic path knows the element type only at run time, so AsyncQuery<> is
            // closed over query.ElementType by reflection.
            return (IQueryable)Activator.CreateInstance(typeof(AsyncQuery<>).MakeGenericType(query.ElementType), query);
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new AsyncQuery<TElement>(_inner.CreateQuery<TElement>(expression));
        }

        public object Execute(Expression expression)
        {
            return _inner.Execute(expression);
        }

        /// <summary>
        /// Scalar operators such as First or Count end here and run at once on the inner provider.
        /// </summary>
        public TResult Execute<TResult>(Expression expression)
        {
            return _inner.Execute<TResult>(expression);
        }

        public Task<object> ExecuteAsync(Expression expression, CancellationToken cancellationToken)
        {
            // The cancellation token is ignored. Because Execute runs before the task exists, an
            // error is thrown from this call rather than stored in the returned task.
            return Task.FromResult(Execute(expression));
        }

        public Task<TResult> ExecuteAsync<TResult>(Expression expression, CancellationToken cancellationToken)
        {
            return Task.FromResult(Execute<TResult>(expression));
        }
    }

    internal class AsyncEnumerator<T> : IDbAsyncEnumerator<T>
    {
        private readonly IEnumerator<T> _inner;

        public AsyncEnumerator(IEnumerator<T> inner)
        {
            _inner = inner;
        }

        public T Current
        {
            get { return _inner.Current; }
        }

        object IDbAsyncEnumerator.Current
        {
            get { return Current; }
        }

        public Task<bool> MoveNextAsync(CancellationToken cancellationToken)
        {
            // Moves synchronously and wraps the result in a completed task.
            return Task.FromResult(_inner.MoveNext());
        }

        public void Dispose()
        {
            _inner.Dispose();
        }
    }
}
