namespace MaximusHelper.Db
{
    /// <summary>
    /// How a write is passed on to the other stores. This build runs against one server, so every value
    /// writes locally only; the names stay because the callers choose among them.
    /// </summary>
    public enum eTipoReplicacao
    {
        Nenhum = 0, Nenhuma = 0, None = 0, eNone = 0, N_Replicar = 0, jamais = 0, Ignorar = 0,
        Normal = 1, Geral = 1, Replicar = 1, Unitaria = 1, Online = 1, Imediato = 1, ptSTL = 1, retAutomatica = 1,
        BroadcastTodos = 2, Todos = 2, Todas = 2, Tudo = 2, Total = 2, ReplicaTudoCriteria = 2,
        Volta = 3, Down = 3, Retaguarda = 3,
        Sincronizar = 4, Update = 4, Uniao = 4,
        StatusFinalizado = 5,
        Deletar = 6,
        Comprime = 7, TransAB = 7,
        IgoredDuplicate = 8,
        EntreFiliais = 9, Loja = 9,
        Nfce_Preco_Subst_Cfop_Plano = 10
    }

    /// <summary>What a generated command does with the object: insert it, update it by its key, or delete it.</summary>
    public enum eTipoPersistencia
    {
        Inserir = 0, Insert = 0, Incluir = 0, Insercao = 0, ptInsert = 0,
        Alterar = 1, Editar = 1, Atualizar = 1, Alteracao = 1, ptUpdate = 1,
        Deletar = 2, Excluir = 2,
        ptcStoredProcedure = 3
    }
}
