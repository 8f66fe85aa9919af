using System;
using Xunit;

// Needs scripts/db.sh start (MariaDB and the SQL Server stand-in).
public class AdminTests
{
    const string AdminMd5 = "21232F297A57A5A743894A0E4A801FC3";   // "admin"
    readonly Bll.admin bll = new Bll.admin();

    [Fact]
    public void SeededAdminSignsInWithRightPasswordOnly()
    {
        Assert.Equal(1, bll.login("admin", AdminMd5));
        Assert.Equal(-1, bll.login("admin", "00000000000000000000000000000000"));
    }

    [Fact]
    public void AddingAnExistingNameIsRefused()
    {
        Assert.Equal("0", bll.add(new Model.admin { adminName = "admin", adminPass = AdminMd5 }));
    }

    [Fact]
    public void ChangedPasswordTakesEffect()
    {
        string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        Assert.Equal("1", bll.add(new Model.admin { adminName = name, adminPass = AdminMd5 }));
        int id = bll.login(name, AdminMd5);
        Assert.Equal("1", bll.Mod(new Model.admin { id = id, adminName = name, adminPass = "11111111111111111111111111111111" }));
        Assert.Equal(-1, bll.login(name, AdminMd5));
        Assert.Equal(id, bll.login(name, "11111111111111111111111111111111"));
    }
}
