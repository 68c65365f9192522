/*
 * Document-store record on CosmosEntity; ApplicationDbContext does not map it.
 */
namespace PribeVik.Domain.Entities.Cosmos;

public class Notification : CosmosEntity
{
}
