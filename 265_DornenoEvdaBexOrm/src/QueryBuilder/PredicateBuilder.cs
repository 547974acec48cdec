/*
 * Joins Boolean lambda expressions with OR or AND while keeping them as expression trees, so a
 * LINQ provider can translate the result instead of running delegates. True and False are neutral
 * seeds for AND and OR chains respectively.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Dorneno.EvdaBex.Orm.QueryBuilder
{
    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> True<T>()  { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        public static Expression<Func<T, bool>> Or<T>  (this Expression<Func<T, bool>> expr1,
                                                                               Expression<Func<T, bool>> expr2)
        {
            // expr2 is applied to expr1's own parameter through an Invoke node, so the combined
            // lambda has a single parameter shared by both halves.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }

        public static Expression<Func<T, bool>> And<T> (this Expression<Func<T, bool>> expr1,
                                                                               Expression<Func<T, bool>> expr2)
        {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            // AndAlso short-circuits, so expr2 is evaluated only for rows where expr1 is true.
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
