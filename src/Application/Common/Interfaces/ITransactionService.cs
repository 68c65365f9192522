/*
 * Begin opens the unit of work; commit or roll it back afterwards.
 */
namespace PribeVik.Application.Common.Interfaces;

public interface ITransactionService
{
    Task BeginTransactionAsync();
    Task CommitTransactionAsync();
    Task RollbackTransactionAsync();
}
