namespace Obvoto.Prompter.Navigation;
