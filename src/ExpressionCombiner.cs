/*
 * Builds expression-tree predicates that join two filters with a logical AND, keeping the result
 * as an expression so a LINQ provider can translate it.
 */
using System;
using System.Linq.Expressions;

namespace PribeVik.Persistence
{
    internal static class ExpressionCombiner
    {
        /// <summary>
        /// Null inputs short-circuit: both null gives null, and one null gives the other unchanged.
        /// Otherwise both bodies are rebound to one new parameter, since each lambda has its own; x
        /// =&gt; x.A &gt; 1 and y =&gt; y.B yield p =&gt; p.A &gt; 1 &amp;&amp; p.B.
        /// </summary>
        public static Expression<Func<T, bool>> Combine<T>(
            Expression<Func<T, bool>> expression1,
            Expression<Func<T, bool>> expression2)
        {
            if (expression1 == null && expression2 == null) return null!;
            if (expression1 == null) return expression2!;
            if (expression2 == null) return expression1!;

            var parameter = Expression.Parameter(typeof(T));
            var leftVisitor = new ReplaceExpressionVisitor(expression1.Parameters[0], parameter);
            var left = leftVisitor.Visit(expression1.Body);
            var rightVisitor = new ReplaceExpressionVisitor(expression2.Parameters[0], parameter);
            var right = rightVisitor.Visit(expression2.Body);

            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left, right), parameter);
        }

        private class ReplaceExpressionVisitor : ExpressionVisitor
        {
            private readonly Expression _oldValue;
            private readonly Expression _newValue;

            public ReplaceExpressionVisitor(Expression oldValue, Expression newValue)
            {
                _oldValue = oldValue;
                _newValue = newValue;
            }

            public override Expression Visit(Expression? node)
            {
                // Matches by reference, so only the exact parameter object is swapped.
                if (node == _oldValue)
                    return _newValue;
                return base.Visit(node)!;
            }
        }
    }
}
