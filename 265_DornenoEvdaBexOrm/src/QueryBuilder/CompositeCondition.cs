/*
 * Builds one AND-chained predicate out of the expressions passed to Add. Because it starts from an
 * always-true lambda, Expression matches every entity when Add has never been called.
 */
using System;
using System.Linq.Expressions;

namespace Dorneno.EvdaBex.Orm.QueryBuilder
{
    public class CompositeCondition<T>
    {
        private Expression<System.Func<T, bool>> m_PredicateBuilder = PredicateBuilder.True<T>();

        public void Add(Expression<Func<T, bool>> expression)
        {
            m_PredicateBuilder = PredicateBuilder.And(m_PredicateBuilder, expression);
        }

        public Expression<Func<T,bool>> Expression
        {
            get { return m_PredicateBuilder; }
        }
    }
}
