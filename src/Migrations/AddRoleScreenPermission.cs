using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System.Numerics;
using Microsoft.EntityFrameworkCore;
using PribeVik.Persistence.Data;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260119195008_AddRoleScreenPermission")]
    public partial class AddRoleScreenPermission : Migration
    {
    }
}
