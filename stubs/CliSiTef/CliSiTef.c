/*
 * Stand-in for CliSiTef32I.dll, the SiTef interactive client library (a Windows DLL that talks to
 * the SiTef server and to the PinPad). Neither can be had here, so this library answers the calls
 * that SitefLib makes through 001's CliSitef.cs from their own input (value, coupon, date, time
 * and the operator's answers). It keeps between calls the function in progress, the transaction
 * waiting for confirmation and the last confirmed receipt. The card is a test card, read at once.
 * Functions: 0 (menu: debit or credit), 2 debit, 3 credit, 122 digital wallet / Pix (its QR code
 * returned as field 584 when the call asks {DevolveStringQRCode=1}, else left to the PinPad; paid at
 * once), 110 management menu (communication test, cancellation, reprint), 111 communication test,
 * 112 reprint of the last receipt.
 * Built with gcc by CliSiTef.targets into libCliSiTef32I.so; Mono loads it for "CliSitef32I.dll"
 * through the dllmap in 001_DalnoMex/DalnoMex.dll.config.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CONTINUA 10000
#define VIA 1024

enum { FIM, MENU_PAGTO, FORMA_CREDITO, PARCELAS, INSIRA_CARTAO, AGUARDA_CARTAO, CAMPOS,
       MENU_GERENCIAL, SENHA, VALOR, DATA, DOCUMENTO, TESTE };

static int configurado;
static char loja[16], terminal[16];
static long nsu;
static char ultVia1[VIA], ultVia2[VIA];

static struct {
    int ativa;
    char cupom[32], data[16], hora[16], via1[VIA], via2[VIA];
} pendente;

static struct {
    int emCurso, funcao, etapa, aguarda, resultado, ncampos, proximo, aprovada, qrcode;
    long centavos;
    char cupom[32], data[16], hora[16], modalidade[3], dataOrig[16], docOrig[16];
    int parcelas, tipos[8];
    char textos[8][VIA];
    const char *mensagemFinal;
} t;

static void copia(char *d, const char *s, size_t n) { snprintf(d, n, "%s", s ? s : ""); }

/* "1.234,56" -> 123456; -1 when it is not a value */
static long centavos(const char *s)
{
    long v = 0;
    int casas = -1, digitos = 0;
    for (; s && *s; s++) {
        if (*s >= '0' && *s <= '9') {
            if (casas >= 0 && ++casas > 2) return -1;
            v = v * 10 + (*s - '0');
            digitos++;
        } else if (*s == ',' && casas < 0) casas = 0;
        else if (*s != '.') return -1;
    }
    if (!digitos) return -1;
    for (casas = casas < 0 ? 0 : casas; casas < 2; casas++) v *= 10;
    return v;
}

static void campo(int tipo, const char *texto)
{
    t.tipos[t.ncampos] = tipo;
    copia(t.textos[t.ncampos++], texto, VIA);
}

static void via(char *d, const char *quem, const char *operacao, const char *extra, const char *numero)
{
    const char *a = t.data, *h = t.hora;
    snprintf(d, VIA, "COMPROVANTE TEF - %s\n%s\nLOJA %s TERMINAL %s\n"
             "DATA %.2s/%.2s/%.4s HORA %.2s:%.2s:%.2s\nCUPOM %s NSU %s\n%sVALOR R$ %ld,%02ld\n",
             quem, operacao, loja, terminal, a + 6, a + 4, a, h, h + 2, h + 4,
             t.cupom, numero, extra, t.centavos / 100, t.centavos % 100);
}

/* The returned fields and both receipts of an approved payment or cancellation. */
static void aprova(int cancelamento)
{
    char numero[24], host[32], texto[VIA], operacao[64], extra[96] = "";
    snprintf(numero, sizeof numero, "%06ld", ++nsu);
    snprintf(host, sizeof host, "%.6s%03ld", t.hora, nsu % 1000);
    if (cancelamento) {
        snprintf(operacao, sizeof operacao, "CANCELAMENTO");
        snprintf(extra, sizeof extra, "DOC. ORIGINAL %s DE %.2s/%.2s/%.4s\n",
                 t.docOrig, t.dataOrig, t.dataOrig + 2, t.dataOrig + 4);
    } else if (t.funcao == 2)
        snprintf(operacao, sizeof operacao, "DEBITO A VISTA");
    else if (t.funcao == 122)
        snprintf(operacao, sizeof operacao, "CARTEIRA DIGITAL");
    else if (t.parcelas > 1)
        snprintf(operacao, sizeof operacao, "CREDITO PARCELADO EM %d VEZES", t.parcelas);
    else
        snprintf(operacao, sizeof operacao, "CREDITO A VISTA");

    if (!cancelamento) campo(100, t.modalidade);
    snprintf(texto, sizeof texto, "%s%s", t.data, t.hora);
    campo(105, texto);
    if (!cancelamento && t.funcao != 122) campo(132, "00001");   /* the test card's brand */
    campo(133, numero);
    campo(cancelamento ? 1321 : 134, host);
    if (!cancelamento) {
        snprintf(texto, sizeof texto, "%d", t.parcelas);
        campo(505, texto);
    }
    via(pendente.via1, "VIA CLIENTE", operacao, extra, numero);
    via(pendente.via2, "VIA ESTABELECIMENTO", operacao, extra, numero);
    campo(121, pendente.via1);
    campo(122, pendente.via2);
    copia(pendente.cupom, t.cupom, sizeof pendente.cupom);
    copia(pendente.data, t.data, sizeof pendente.data);
    copia(pendente.hora, t.hora, sizeof pendente.hora);
    t.mensagemFinal = cancelamento ? "Cancelamento efetuado" : "Transacao aprovada";
    t.aprovada = 1;
    t.etapa = CAMPOS;
}

static void reimpressao(void)
{
    if (ultVia1[0]) {
        campo(121, ultVia1);
        campo(122, ultVia2);
        t.mensagemFinal = "Reimpressao efetuada";
    } else {
        t.mensagemFinal = "Nao ha comprovante a reimprimir";
        t.resultado = -100;
    }
    t.etapa = CAMPOS;
}

/* The operator's answer to the step that asked for it; a wrong answer asks again. */
static void responde(const char *r)
{
    long v;
    switch (t.etapa) {
    case MENU_PAGTO:
        if (!strcmp(r, "1")) { t.funcao = 2; t.etapa = INSIRA_CARTAO; }
        else if (!strcmp(r, "2")) { t.funcao = 3; t.etapa = FORMA_CREDITO; }
        break;
    case FORMA_CREDITO:
        if (!strcmp(r, "1")) t.etapa = INSIRA_CARTAO;
        else if (!strcmp(r, "2") || !strcmp(r, "3")) {
            snprintf(t.modalidade, sizeof t.modalidade, "0%s", r);
            t.etapa = PARCELAS;
        }
        break;
    case PARCELAS:
        v = atol(r);
        if (v >= 2 && v <= 99) { t.parcelas = (int)v; t.etapa = INSIRA_CARTAO; }
        break;
    case MENU_GERENCIAL:
        if (!strcmp(r, "1")) t.etapa = TESTE;
        else if (!strcmp(r, "2")) t.etapa = SENHA;
        else if (!strcmp(r, "3")) reimpressao();
        break;
    case SENHA:
        if (*r) t.etapa = VALOR;
        break;
    case VALOR:
        if ((v = centavos(r)) > 0) { t.centavos = v; t.etapa = DATA; }
        break;
    case DATA:
        if (strlen(r) == 8 && strspn(r, "0123456789") == 8) { copia(t.dataOrig, r, sizeof t.dataOrig); t.etapa = DOCUMENTO; }
        break;
    case DOCUMENTO:
        if (*r) { copia(t.docOrig, r, sizeof t.docOrig); aprova(1); }
        break;
    }
}

int ConfiguraIntSiTefInterativoEx(const char *ip, const char *idLoja, const char *idTerminal,
                                  short reservado, const char *parametrosAdicionais)
{
    configurado = 0;
    if (!ip || !*ip) return 1;
    if (!idLoja || !*idLoja) return 2;
    if (!idTerminal || !*idTerminal) return 3;
    copia(loja, idLoja, sizeof loja);
    copia(terminal, idTerminal, sizeof terminal);
    configurado = 1;
    return 0;
}

int IniciaFuncaoSiTefInterativo(int funcao, const char *valor, const char *cupom, const char *data,
                                const char *hora, const char *operador, const char *paramAdic)
{
    if (!configurado) return -1;
    memset(&t, 0, sizeof t);
    pendente.ativa = 0;            /* a transaction left unconfirmed is undone */
    copia(t.cupom, cupom, sizeof t.cupom);
    copia(t.data, data, sizeof t.data);
    copia(t.hora, hora, sizeof t.hora);
    t.funcao = funcao;
    t.parcelas = 1;
    copia(t.modalidade, "00", sizeof t.modalidade);
    switch (funcao) {
    case 0: case 2: case 3: case 122:
        if ((t.centavos = centavos(valor)) <= 0) return -20;
        t.qrcode = paramAdic && strstr(paramAdic, "DevolveStringQRCode=1");
        t.etapa = funcao == 0 ? MENU_PAGTO : funcao == 3 ? FORMA_CREDITO : INSIRA_CARTAO;
        break;
    case 110: t.etapa = MENU_GERENCIAL; break;
    case 111: t.etapa = TESTE; break;
    case 112: reimpressao(); break;
    default: return -3;
    }
    t.emCurso = 1;
    return CONTINUA;
}

static void pede(int *comando, int *tipoCampo, short *min, short *max, char *buf, int tam,
                 int cmd, int tipo, short tmin, short tmax, const char *texto)
{
    *comando = cmd; *tipoCampo = tipo; *min = tmin; *max = tmax;
    snprintf(buf, tam, "%s", texto);
    t.aguarda = 1;
}

int ContinuaFuncaoSiTefInterativo(int *comando, int *tipoCampo, short *min, short *max,
                                  char *buf, int tam, int continua)
{
    if (!t.emCurso) return -12;    /* no function in progress */
    if (continua == -1) { t.emCurso = 0; return -2; }
    if (t.aguarda) { t.aguarda = 0; responde(buf); }
    *comando = 0; *tipoCampo = -1; *min = *max = 0;
    switch (t.etapa) {
    case MENU_PAGTO:
        pede(comando, tipoCampo, min, max, buf, tam, 21, -1, 1, 1, "1:Cartao de Debito;2:Cartao de Credito;");
        break;
    case FORMA_CREDITO:
        pede(comando, tipoCampo, min, max, buf, tam, 21, -1, 1, 1,
             "1:A Vista;2:Parcelado pelo Estabelecimento;3:Parcelado pela Administradora;");
        break;
    case PARCELAS:
        pede(comando, tipoCampo, min, max, buf, tam, 30, 505, 1, 2, "Numero de parcelas");
        break;
    case MENU_GERENCIAL:
        pede(comando, tipoCampo, min, max, buf, tam, 21, -1, 1, 1,
             "1:Teste de comunicacao;2:Cancelamento de transacao;3:Reimpressao de comprovante;");
        break;
    case SENHA:
        pede(comando, tipoCampo, min, max, buf, tam, 41, 500, 1, 8, "Senha do supervisor");
        break;
    case VALOR:
        pede(comando, tipoCampo, min, max, buf, tam, 34, 146, 1, 12, "Valor da transacao");
        break;
    case DATA:
        pede(comando, tipoCampo, min, max, buf, tam, 30, 515, 8, 8, "Data da transacao (DDMMAAAA)");
        break;
    case DOCUMENTO:
        pede(comando, tipoCampo, min, max, buf, tam, 30, 516, 1, 12, "Numero do documento");
        break;
    case INSIRA_CARTAO:
        if (t.funcao == 122 && t.qrcode == 1) {   /* the QR code for the caller to show */
            *tipoCampo = 584;
            snprintf(buf, tam, "PIX LOJA %s TERMINAL %s CUPOM %s VALOR %ld,%02ld", loja, terminal, t.cupom,
                     t.centavos / 100, t.centavos % 100);
            t.qrcode = 2;
            break;
        }
        *comando = 3;
        snprintf(buf, tam, t.funcao == 122 ? "Leia o QR Code com o celular" : "Insira ou passe o cartao");
        t.etapa = AGUARDA_CARTAO;
        break;
    case AGUARDA_CARTAO:           /* asks whether to stop waiting; the test card is read next */
        *comando = 23;
        buf[0] = 0;
        aprova(0);
        break;
    case TESTE:
        *comando = 3;
        snprintf(buf, tam, "Teste de comunicacao com %s: OK", loja);
        t.etapa = FIM;
        break;
    case CAMPOS:
        if (t.proximo < t.ncampos) {
            *tipoCampo = t.tipos[t.proximo];
            snprintf(buf, tam, "%s", t.textos[t.proximo++]);
        } else {
            *comando = 3;
            snprintf(buf, tam, "%s", t.mensagemFinal);
            t.etapa = FIM;
        }
        break;
    default:
        t.emCurso = 0;
        pendente.ativa = t.aprovada;  /* waits for FinalizaTransacaoSiTefInterativo */
        return t.resultado;
    }
    return CONTINUA;
}

void FinalizaTransacaoSiTefInterativo(short confirma, const char *cupom, const char *data, const char *hora)
{
    if (!pendente.ativa || strcmp(cupom ? cupom : "", pendente.cupom) || strcmp(data ? data : "", pendente.data)
        || strcmp(hora ? hora : "", pendente.hora))
        return;
    if (confirma == 1) {
        copia(ultVia1, pendente.via1, VIA);
        copia(ultVia2, pendente.via2, VIA);
    }
    pendente.ativa = 0;
}

int EscreveMensagemPermanentePinPad(const char *mensagem)
{
    if (!configurado) return -1;
    fprintf(stderr, "PinPad: %s\n", mensagem ? mensagem : "");   /* the PinPad's display */
    return 0;
}
