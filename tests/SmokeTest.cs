using Xunit;
using MaximusHelper.Db;

public class SmokeTest
{
    [Fact]
    public void Builds() { Assert.Equal(eTipoPersistencia.Insert, eTipoPersistencia.Inserir); }
}
