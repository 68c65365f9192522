// Stand-in for EF Core's Cosmos DB provider, which is not served here: only the members that the
// back end calls. The document store runs on EF Core's in-memory provider; the container,
// partition key and JSON property names are kept as annotations, which that provider ignores.
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Microsoft.EntityFrameworkCore;

public static class CosmosStandIn
{
    /// <summary>
    /// The account is not contacted: the named database is an in-memory one of this process.
    /// </summary>
    public static DbContextOptionsBuilder UseCosmos(this DbContextOptionsBuilder optionsBuilder, string accountEndpoint, string accountKey, string databaseName)
        => optionsBuilder.UseInMemoryDatabase(databaseName);

    public static EntityTypeBuilder<TEntity> ToContainer<TEntity>(this EntityTypeBuilder<TEntity> entityTypeBuilder, string name)
        where TEntity : class
        => entityTypeBuilder.HasAnnotation("CosmosStandIn:Container", name);

    public static EntityTypeBuilder<TEntity> HasPartitionKey<TEntity, TProperty>(this EntityTypeBuilder<TEntity> entityTypeBuilder, Expression<Func<TEntity, TProperty>> propertyExpression)
        where TEntity : class
        => entityTypeBuilder.HasAnnotation("CosmosStandIn:PartitionKey", ((MemberExpression)propertyExpression.Body).Member.Name);

    public static PropertyBuilder<TProperty> ToJsonProperty<TProperty>(this PropertyBuilder<TProperty> propertyBuilder, string name)
        => propertyBuilder.HasAnnotation("CosmosStandIn:JsonProperty", name);
}
