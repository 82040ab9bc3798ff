/*
 * FluentValidation rules for BandeiraCartao: Codigo must be non-empty and exactly five characters,
 * and Descricao must be non-empty, each reported under its accented display name.
 */
using FluentValidation;

namespace BRINOFEN.Tef.SiTef
{
    public class BandeiraCartaoValidator : AbstractValidator<BandeiraCartao>
    {
        public BandeiraCartaoValidator()
        {
            // StopOnFirstFailure stops an empty code from also failing the length check, so only
            // one message is reported.
            RuleFor(x => x.Codigo)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithMessage("O Campo deve conter 5 caracteries.")
                .Length(5)
                .WithMessage("O Campo deve conter 5 caracteries.")
                .OverridePropertyName("Código");

            RuleFor(x => x.Descricao)
                .NotEmpty()
                .WithMessage("Não pode ser nulo ou em branco.")
                .OverridePropertyName("Descrição");
        }
    }
}
